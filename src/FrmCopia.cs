/*
 * Constructs the copy form, creating its controls and wiring their event handlers.
 */
using System.Windows.Forms;

namespace IPviaEmailClient
{
  public partial class FrmCopia : Form
  {
    public FrmCopia()
    {
      InitializeComponent();
    }
  }
}
