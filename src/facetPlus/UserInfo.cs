/*
 * A user control that shows a main picture with status overlays: date and time, temperature,
 * temperature mark, gate result, mask state, name with gender icon, and a user picture. Each
 * setter maps its input to an image or text for one overlay, and image setters dispose the image
 * they replace. The private idling flag links SetImage, SetLogoImageIfIdle and the Resize handler.
 * While it is set, the main picture box is undocked and kept centered, and SetLogoImageIfIdle also
 * blanks every overlay.
 */
using FaceRecogMgr;
using sdk.cs.netmanager;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace facetPlus
{
    /// <summary>
    /// ユーザー領域を表示するクラス
    /// </summary>
    public partial class UserInfo : UserControl
    {
        /// <summary>
        /// ユーザーコントローラを作る
        /// </summary>
        public UserInfo()
        {
            InitializeComponent();
            // Reparenting the overlays into pictureBoxReal lets their Transparent backgrounds show
            // the picture beneath them. Their designer locations then count from the picture box's
            // corner.
            pictureBoxReal.Controls.AddRange(new Control[] { bodyTemp, userName, pictureBoxFaceMark, pictureBoxGate, pictureBoxGender, pictureBoxMask, pictureBoxUser, dateAndTime });
            // An alpha of 128 gives a half-transparent gray strip so the text stays readable over
            // the picture.
            bodyTemp.BackColor = Color.FromArgb(128, Color.LightGray);
            dateAndTime.BackColor= Color.FromArgb(128, Color.LightGray);
            userName.BackColor = Color.FromArgb(128, Color.LightGray);
        }

        /// <summary>
        /// 検温結果をピクチャーボックスに設定する関数<br/>
        /// sdkのNetHandleの検温アラーム状態に応じて
        /// ピクチャーボックスに画像を設定する
        /// </summary>
        /// <param name="faceMode">検温アラームの状態</param>
        public void SetImageFaceMark(NetHandle.TEMP_ALARM faceMode)
        {
            // The old image is kept until the new one is assigned, so the box never holds a
            // disposed image.
            Image oldMark = pictureBoxFaceMark.Image;
            switch (faceMode)
            {
                //未検知
                case NetHandle.TEMP_ALARM.Unknown:
                    // A 1x1 bitmap serves as a blank image instead of null.
                    pictureBoxFaceMark.Image = new Bitmap(1,1);
                    break;
                //正常
                case NetHandle.TEMP_ALARM.Normal:
                    pictureBoxFaceMark.Image = new Bitmap("Image\\Temp_OK.png");                    
                    break;
                // 検温NG
                case NetHandle.TEMP_ALARM.Alarm:
                    pictureBoxFaceMark.Image = new Bitmap("Image\\Temp_NG.png");     
                    break;
                default:
                    pictureBoxFaceMark.Image = new Bitmap(1, 1);
                    break;
            }
            // Every branch assigns a fresh bitmap, so the old image is never the current one and
            // can always be disposed.
            oldMark?.Dispose();
        }

        /// <summary>
        /// 識別結果をピクチャーボックスに設定する関数<br/>
        /// sdkのNetHandleのマスク着用状態に応じて
        /// ピクチャーボックスに画像を設定する
        /// </summary>
        /// <param name="mask">NetHandle.WEAR_STATUSのマスク着用かどうかの状態</param>
        public void SetImageMask(NetHandle.WEAR_STATUS mask)
        {
            Image oldMask = pictureBoxMask.Image;
            switch (mask)
            {
                case NetHandle.WEAR_STATUS.Unknown:
                    pictureBoxMask.Image = new Bitmap(1,1);
                    break;
                case NetHandle.WEAR_STATUS.TakeOff:
                    pictureBoxMask.Image = new Bitmap("Image\\mask_off.png");
                    break;
                case NetHandle.WEAR_STATUS.Wear:
                    pictureBoxMask.Image = new Bitmap("Image\\mask_on.png");
                    break;
            }
            // The switch has no default, so an undefined value leaves the image unchanged. This
            // check stops that still-displayed image from being disposed.
            if (oldMask != pictureBoxMask.Image)
            {
                oldMask?.Dispose();
            }
        }

        /// <summary>
        /// 照合のNGとOKを表示する関数<br/>
        ///   1でOKの画像を表示する
        ///   0でNGの画像を表示する
        ///   それ以外は画像を消す
        /// </summary>
        /// <param name="gate">照合結果</param>
        public void SetImageGate(int gate)
        {
            // SetLogoImageIfIdle passes -1 here, which falls to the default branch and blanks the
            // icon.
            Image oldGate = pictureBoxGate.Image;
            switch (gate)
            {
                //OK
                case 1:
                    pictureBoxGate.Image = new Bitmap("Image\\Gate_OK.png");
                    break;
                //NG
                case 0:
                    pictureBoxGate.Image = new Bitmap("Image\\Gate_NG.png");
                    break;
                default:
                    pictureBoxGate.Image = new Bitmap(1, 1);
                    break;
            }
            oldGate?.Dispose();
        }


        /// <summary>
        /// 日付時刻を設定する
        /// </summary>
        /// <param name="dateTime"></param>
        public void SetDateAndTime(string dateTime)
        {
            dateAndTime.Text = dateTime;
        }

        /// <summary>
        /// ユーザー名をコントローラに設定する
        /// 性別による画像を変える
        /// </summary>
        /// <param name="name"></param>
        /// <param name="sexType"></param>
        public void SetImageNameAndGender(string name, EM_SEX_TYPE sexType)
        {
            userName.Text = name;
            // The gender icon is moved after the text is set, so it sits 2 pixels right of the
            // label's current right edge.
            pictureBoxGender.Left = userName.Right + 2;
            Image oldGender = pictureBoxGender.Image;
            switch (sexType)
            {
                case EM_SEX_TYPE.NODEFINE:
                    pictureBoxGender.Image = new Bitmap(1, 1);
                    break;
                case EM_SEX_TYPE.BOY:
                    pictureBoxGender.Image = new Bitmap("Image\\Male_32.png");
                    break;
                case EM_SEX_TYPE.GIRL:
                    pictureBoxGender.Image = new Bitmap("Image\\Female_32.png");
                    break;
            }
            // As in SetImageMask, an unlisted sex type leaves the image in place, so it must not
            // be disposed.
            if (oldGender != pictureBoxGender.Image)
            {
                oldGender?.Dispose();
            }
        }

        /// <summary>
        /// ユーザーの体温をコントローラに設定する
        /// </summary>
        /// <param name="temp">温度</param>
        public void SetTempreture(double temp)
        {
            // Values below 30 are treated as no reading, so 0 from the idle path clears the label.
            // For example, 36.54 is shown as "36.5℃".
            if (temp < 30)
            {
                bodyTemp.Text = "";
            }
            else
            {
                bodyTemp.Text = temp.ToString("F1") + "℃";
            }
        }

        /// <summary>
        /// 画像を設定する
        /// </summary>
        /// <param name="img">画像</param>
        public void SetImage(Image img, bool idle = false)
        {
            // Idle mode undocks the box and shows the image unscaled in its center. Otherwise the
            // box fills the control and zooms the image.
            if (idle)
            {
                idling = idle;
                pictureBoxReal.Dock = DockStyle.None;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.CenterImage;
            }
            else
            {
                idling = false;
                pictureBoxReal.Dock = DockStyle.Fill;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.Zoom;
            }
            pictureBoxReal.Image = img;
            if (idling)
            {
                // This centers the box in the control. For example, a 426x466 control and a
                // 300x300 box give the location (63, 83).
                pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);
            }
        }

        public void SetImage(string imgPath, bool idle = false)
        {
            // The image is copied into a new Bitmap before the stream closes, because an image
            // read from a stream needs that stream to stay open.
            Image img;
            try
            {
                using (var stream = new FileStream(imgPath, FileMode.Open, FileAccess.Read))
                using (Image fileImage = Image.FromStream(stream))
                {
                    img = new Bitmap(fileImage);
                }
            }
            catch (Exception)
            {                 
                // Any failure to open or decode the file falls back to a fixed image.
                img = new Bitmap("image\\setting_off.png");
            }
            SetImage(img,idle);
        }

        /// <summary>
        /// Unlike the overload with idle, this leaves idling and Dock unchanged and only sets zoom
        /// scaling. A null, empty or blank name clears the picture, and errors are reported in a
        /// message box.
        /// </summary>
        public void SetImage(string fileName)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(fileName))
                {
                    using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    using (Image fileImage = Image.FromStream(stream))
                    {
                        pictureBoxReal.Image = new Bitmap(fileImage);
                    }
                    pictureBoxReal.SizeMode = PictureBoxSizeMode.Zoom;                    
                }
                else
                {
                    pictureBoxReal.Image = null;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public void SetUserImage(Image userImg)
        {
            try
            {
                // A null picture is replaced with a 1x1 blank bitmap.
                if (userImg == null)
                {
                    userImg = new Bitmap(1,1);
                }
                pictureBoxUser.Image = userImg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The box is recentered only in idle mode. Otherwise it is docked to fill the control and
        /// needs no positioning.
        /// </summary>
        private void UserInfo_Resize(object sender, EventArgs e)
        {
            if (idling)
            {
                pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);
            }
        }

        /// <summary>
        /// SetImage sets this flag, and SetLogoImageIfIdle can only set it to true. The Resize
        /// handler and SetLogoImageIfIdle read it.
        /// </summary>
        private bool idling = false;
        /// <summary>
        /// 待受状態時、画像を表示する
        /// </summary>
        /// <param name="imagePath"></param>
        public void SetLogoImageIfIdle(string imagePath,bool idle)
        {
            // Passing false does not clear the flag, so the logo is still drawn if an earlier call
            // left the control idle.
            if (idle)
            {
                idling = idle;
            }
            if (idling)
            {
                Image img;
                try
                {
                    using (var stream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                    using (Image fileImage = Image.FromStream(stream))
                    {
                        img = new Bitmap(fileImage);
                    }
                }
                catch (Exception)
                {
                    img = new Bitmap("image\\setting_off.png");
                }
                pictureBoxReal.Image = img;
                pictureBoxReal.SizeMode = PictureBoxSizeMode.CenterImage;
                // The box is made square using its shorter side. For example, 426x466 becomes
                // 426x426 and is then placed at (0, 20).
                if (pictureBoxReal.Width > pictureBoxReal.Height)
                {
                    pictureBoxReal.Width = pictureBoxReal.Height;
                }
                else
                {
                    pictureBoxReal.Size = new Size(pictureBoxReal.Width, pictureBoxReal.Width);
                }
                pictureBoxReal.Location = new Point((this.Width - pictureBoxReal.Width) / 2, (this.Height - pictureBoxReal.Height) / 2);
                // Every overlay is reset to blank so only the logo is visible while idle.
                SetImageFaceMark(NetHandle.TEMP_ALARM.Unknown);
                SetTempreture(0);
                SetImageMask(NetHandle.WEAR_STATUS.Unknown);
                SetImageGate(-1);
                SetImageNameAndGender("", EM_SEX_TYPE.NODEFINE);
                SetDateAndTime("");
            }
        }
    }
}
