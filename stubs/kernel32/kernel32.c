/*
 * Stand-in for the one kernel32.dll function MikroLive uses: SetThreadExecutionState
 * (Form1.SuppressStandby / EnableStandby). This host has no Windows power management, so the
 * function only remembers the execution state and returns the previous one, as Windows does.
 * Built into libkernel32.so by src/Mikroskop.csproj; Mikroskop.exe.config maps kernel32.dll to it.
 */
static unsigned int current_state = 0x80000000u; /* ES_CONTINUOUS */

unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int previous = current_state;
    /* Without ES_CONTINUOUS the flags only reset the idle timers once; the state stays. */
    if (esFlags & 0x80000000u)
        current_state = esFlags;
    return previous;
}
