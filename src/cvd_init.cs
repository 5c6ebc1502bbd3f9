/*
 * A Form subclass that adds no controls, fields or handlers.
 */
using System.Windows.Forms;

namespace menu
{
    public class cvd_init : Form
    {
    }
}
