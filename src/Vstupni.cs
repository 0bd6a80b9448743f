using System;
using System.Windows.Forms;

namespace Lerak
{
    public partial class Vstupni : Form
    {
        public Vstupni()
        {
            InitializeComponent();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The AI plays in the same window as the user; disposing the window stops its timer.
            using (UserGame UG = new UserGame(true))
            {
                UG.ShowDialog();
            }
        }

        private void Vstupni_Load(object sender, EventArgs e)
        {

        }

        private void btnSetAdress_Click(object sender, EventArgs e)
        {
            // Later requests are built from this address, so both game buttons stay disabled until
            // it has been set once.
            Settings.serverAddress = tbAdresa.Text;
            btnSetAdress.Enabled = false;
            btnAIGame.Enabled = true;
            btnUserGame.Enabled = true;
        }

        private void btnUserGame_Click(object sender, EventArgs e)
        {
            // Each user game opens modally in a new UserGame window, disposed once it is closed.
            using (UserGame UG = new UserGame())
            {
                UG.ShowDialog();
            }
        }
    }
}
