/*
 * Puts a round button into splitContainer3's second panel, and moves on by clicking btnNext after
 * a 100 ms pause.
 */
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EVMEVO.UsrCtrl;
namespace EVMEVO.View
{
    public partial class frmChoisesExercise : Form
    {

        void SetLikeButton(RoundButtonForExam b)
        {
            this.splitContainer3.Panel2.Controls.Add(b);
        }

        void Finish()
        {
            Thread.Sleep(100);
            // BeginInvoke queues the click on the form's UI thread and returns without waiting for
            // it.
            this.BeginInvoke(new MethodInvoker(delegate()
            {
                this.btnNext.PerformClick();
            }));
        }

    }
}
