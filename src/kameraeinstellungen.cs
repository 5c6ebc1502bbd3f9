/*
 * Another Form subclass that declares no controls, fields or handlers.
 */
using System.Windows.Forms;

namespace menu
{
    public class kameraeinstellungen : Form
    {
    }
}
