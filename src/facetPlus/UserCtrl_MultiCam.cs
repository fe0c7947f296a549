/*
 * Shows a grid of camera tiles, one UserInfo2 per channel, kept in flowInfos and placed by a
 * FlowLayoutPanel that wraps them into rows. The constructor creates MaxCam tiles and starts each
 * one idle with the main form's logo. InitView then sets titles from CameraName and sizes the
 * grid. Recognition results and alert states reach a tile by channel index through RecognizeOne
 * and SetActive, so ch must be below MaxCam. Each resize recomputes the tile size from nCols and
 * nRows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace facetPlus
{
    public partial class UserCtrl_MultiCam : UserControl
    {

        FaceMainForm m_FaceMainForm;
        private UserInfo2[] userInfos = new UserInfo2[24];
        /// <summary>
        /// One slot per channel, up to 24; only indices below MaxCam are filled, and the later
        /// calls index it by ch.
        /// </summary>
        private UserInfo2[] flowInfos = new UserInfo2[24];

        public UserCtrl_MultiCam(FaceMainForm faceMain)
        {
            InitializeComponent();

            m_FaceMainForm = faceMain;

            for (int ch = 0; ch < Properties.Settings.Default.MaxCam; ch++)
            {
                flowInfos[ch] = new UserInfo2(m_FaceMainForm);
                flowInfos[ch].Margin = new Padding(0);
                // Adding tiles in channel order makes the flow panel put channel 0 top-left and
                // wrap left to right.
                flowLayoutPanel1.Controls.Add(flowInfos[ch]);
            }

            string logo = m_FaceMainForm.m_logo;
            int nCamMax = Properties.Settings.Default.MaxCam;
            for (int ch = 0; ch < Properties.Settings.Default.MaxCam; ch++)
            {
                flowInfos[ch].Visible = (ch < nCamMax);

                flowInfos[ch].InitView(ch);
                SetLogoImageIfIdle(ch, logo, true);
            }
        }

        public void InitView()
        {
            int maxCam = Properties.Settings.Default.MaxCam;

            for (int ch = 0; ch < Properties.Settings.Default.MaxCam; ch++)
            {
                if (ch >= maxCam) break;

                flowInfos[ch].setTitle(Properties.Settings.Default.CameraName[ch]);
            }
            resize_flow(flowLayoutPanel1.ClientSize);
        }

        public void SetLogoImageIfIdle(int ch, String imgPath, bool idle = false)
        {
            flowInfos[ch].SetLogoImageIfIdle(imgPath, idle);
        }

        public void RecognizeOne(int ch, string file,
            int pass, FaceRecogMgr.NetHandle.DOOR_ACCESS gateCtrl, FaceRecogMgr.NetHandle.TEMP_ALARM faceMode, double temp, FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle,
            DateTime dateTime, string id, string name, sdk.cs.netmanager.EM_SEX_TYPE sexType, string cmnt, Image useImg,
            string group1, string group2, string group3)
        {

            // Fills every field of the tile from one recognition event; the timestamp is passed as
            // text in yyyy/MM/dd HH:mm:ss form.
            flowInfos[ch].SetImage(file);
            flowInfos[ch].SetTempreture(temp, true);
            flowInfos[ch].SetImageMask(maskStyle);
            flowInfos[ch].SetImageGate(pass);
            flowInfos[ch].SetImageNameAndGender(name, sexType);
            flowInfos[ch].SetUserID(id);
            flowInfos[ch].SetGroup(group1, group2, group3);
            flowInfos[ch].SetDateAndTime(dateTime.ToString("yyyy/MM/dd HH:mm:ss"));
            flowInfos[ch].setAlert(true, faceMode, gateCtrl, maskStyle, pass);
        }

        public void SetActive(int ch, bool st)
        {
            flowInfos[ch].setAlert(st);
        }

        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            // Mono scales the designer layout inside InitializeComponent, before the panels exist.
            if (m_FaceMainForm == null)
            {
                return;
            }
            FlowLayoutPanel layout = (FlowLayoutPanel)sender;
            resize_flow(layout.ClientSize);
        }

        private void resize_flow(Size clSize)
        {
            // ここで計算
            try
            {
                flowLayoutPanel1.SuspendLayout();
                this.SuspendLayout();

                int col = Properties.Settings.Default.nCols;
                int row = Properties.Settings.Default.nRows;

                // Integer division drops the remainder: a 1224 by 664 area with 4 columns and 3
                // rows gives 306 by 221 cells, leaving 1 pixel unused at the bottom.
                int cellW = clSize.Width / col;
                int cellH = clSize.Height / row;
                // Tiles at or beyond the count returned here are hidden, though every tile is
                // still resized.
                int camMax = m_FaceMainForm.finalizeMaxCams(Properties.Settings.Default.MaxCam, col, row);
                for (int ch = 0; ch < Properties.Settings.Default.MaxCam; ch++)
                {
                    flowInfos[ch].Visible = (ch < camMax);

                    flowInfos[ch].Size = new Size(cellW, cellH);
                }

                flowLayoutPanel1.ResumeLayout();
                this.ResumeLayout();
            }
            catch (DivideByZeroException)
            {
                // Reached when nCols or nRows is zero, which throws before any tile changes;
                // layout is resumed so neither control stays suspended.
                flowLayoutPanel1.ResumeLayout();
                this.ResumeLayout();
            }
        }
    }
}
