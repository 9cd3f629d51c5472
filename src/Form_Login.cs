using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace thermograph
{
    public partial class Form_Login : Form
    {
        /// <summary>
        /// User.G3C는 Form_CruzMonitoring.FileLoad가 읽는 형식이다. 1024바이트 안에 길이 1바이트 +
        /// 내용의 필드 4개(아이디, 비밀번호, 빈 필드 2개)를 두고, 모든 바이트를 62와 XOR 한다.
        /// </summary>
        private Encoding encoding = Encoding.Default;

        public Form_Login()
        {
            InitializeComponent();
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            if (TB_ID.Text.Length == 0)
            {
                MessageBox.Show("아이디를 입력하세요.", "로그인", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string path = Application.StartupPath + "\\User.G3C";
            // 첫 로그인: 계정을 등록한다. 이후에는 등록된 계정과 맞아야 한다.
            if (!File.Exists(path))
                UserSave(path);
            else if (!UserCheck(path))
            {
                MessageBox.Show("아이디 또는 비밀번호가 맞지 않습니다.", "로그인", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Form_Parent frm = new Form_Parent();
            // 메인 화면을 닫으면 프로그램이 끝난다.
            frm.FormClosed += delegate { Close(); };
            Hide();
            frm.Show();
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void UserSave(string path)
        {
            byte[] buffer = new byte[1024];
            int i = 0;
            foreach (string field in new string[] { TB_ID.Text, TB_PASS.Text, "", "" })
            {
                byte[] bytField = encoding.GetBytes(field);
                buffer[i++] = (byte)bytField.Length;
                bytField.CopyTo(buffer, i);
                i += bytField.Length;
            }
            EncData(buffer);
            File.WriteAllBytes(path, buffer);
        }

        private bool UserCheck(string path)
        {
            byte[] buffer = File.ReadAllBytes(path);
            EncData(buffer);
            string strId = encoding.GetString(buffer, 1, buffer[0]);
            int i = 1 + buffer[0];
            string strPass = encoding.GetString(buffer, i + 1, buffer[i]);
            return strId == TB_ID.Text && strPass == TB_PASS.Text;
        }

        private void EncData(byte[] buffer)
        {
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = (byte)(buffer[i] ^ 62);
            }
        }
    }
}
