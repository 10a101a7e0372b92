using System.Web;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.Subject;
using Application = System.Windows.Forms.Application;

namespace EVMEVO.View
{
    public partial class frmChoisesExercise : Form
    {
    }
}
