/*
 * Fixed dialog with a marquee bar shown while a document generates.
 */
using System.Windows.Forms;

namespace TemplateBuilder.Forms
{
    public partial class WaitingForm : Form
    {
        public WaitingForm()
        {
            InitializeComponent();
        }
    }
}
