using System;
using System.Windows.Forms;

namespace DetectorThinClient
{
    /// <summary>
    /// Asks for the server, user name and password at the first start, and keeps the dialog open
    /// until the database accepts them or the user cancels.
    /// </summary>
    public partial class frmLogin : Form
    {
        internal Credentials credentials;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DBManager test = new DBManager(new LogManager(), txtServer.Text.Trim(), txtUser.Text.Trim(), txtPassword.Text);
            int conn = test.GetFreeDBConn("login");
            if (conn == -1)
            {
                MessageBox.Show(this, "Cannot log in to " + txtServer.Text.Trim() + " with this user name and password.", "Log in", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            test.FreeDBConn(conn);
            credentials = new Credentials(txtUser.Text.Trim(), txtPassword.Text, 0, txtServer.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
