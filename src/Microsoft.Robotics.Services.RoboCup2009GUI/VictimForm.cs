/*
 * Records found victims into a pair of map files. The constructor writes the header of Victims.mif
 * and empties Victims.mid, and newVictim stores a position and shows the form. UpdateImage keeps
 * the picture box fed with camera frames until Take Picture freezes one and saves it as a JPEG.
 * Done then appends a point to the .mif and a matching attribute row to the .mid before resetting
 * and hiding the form. The .mif writer stays open for the form's lifetime, while the .mid is
 * reopened in append mode for each victim. Done stays disabled until a picture is saved, so each
 * victim passes through newVictim, Take Picture and Done in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Globalization;

namespace Microsoft.Robotics.Services.RoboCup2009GUI
{
    /// <summary>
    /// Form used to record a found victim's picture and description
    /// into the victim map files.
    /// </summary>
    public class VictimForm : Form
    {
        #region Designer
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBox5;
        private PictureBox pBoxWebcam;
        private Button btnPicture;
        private Label label1;
        private ComboBox cBoxSex;
        private ComboBox cBoxState;
        private Label label2;
        private Button btnDone;
        private ComboBox cBoxAccessibility;
        private Label label3;
        private ComboBox cBoxCondition;
        private Label label4;
        private ComboBox cBoxPose;
        private Label label5;
        private Label label6;
        private ComboBox cBoxPriority;
        private CheckedListBox chkListFeatures;
        private Label label7;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox5 = new GroupBox();
            this.pBoxWebcam = new PictureBox();
            this.btnPicture = new Button();
            this.label1 = new Label();
            this.cBoxSex = new ComboBox();
            this.cBoxState = new ComboBox();
            this.label2 = new Label();
            this.btnDone = new Button();
            this.cBoxAccessibility = new ComboBox();
            this.label3 = new Label();
            this.cBoxCondition = new ComboBox();
            this.label4 = new Label();
            this.cBoxPose = new ComboBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.cBoxPriority = new ComboBox();
            this.chkListFeatures = new CheckedListBox();
            this.label7 = new Label();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.pBoxWebcam);
            this.groupBox5.Controls.Add(this.btnPicture);
            this.groupBox5.Location = new Point(12, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(332, 307);
            this.groupBox5.TabIndex = 18;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Camera Feedback";
            // 
            // pBoxWebcam
            // 
            this.pBoxWebcam.Location = new Point(6, 19);
            this.pBoxWebcam.Name = "pBoxWebcam";
            this.pBoxWebcam.Size = new Size(320, 240);
            this.pBoxWebcam.TabIndex = 0;
            this.pBoxWebcam.TabStop = false;
            // 
            // btnPicture
            // 
            this.btnPicture.Location = new Point(7, 265);
            this.btnPicture.Name = "btnPicture";
            this.btnPicture.Size = new Size(319, 36);
            this.btnPicture.TabIndex = 20;
            this.btnPicture.Text = "Take Picture";
            this.btnPicture.UseVisualStyleBackColor = true;
            this.btnPicture.Click += new EventHandler(this.btnPicture_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(387, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(28, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Sex:";
            // 
            // cBoxSex
            // 
            this.cBoxSex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxSex.FormattingEnabled = true;
            this.cBoxSex.Items.AddRange(new object[] {
            "Male",
            "Female"});
            this.cBoxSex.Location = new Point(421, 3);
            this.cBoxSex.Name = "cBoxSex";
            this.cBoxSex.Size = new Size(146, 21);
            this.cBoxSex.TabIndex = 20;
            // 
            // cBoxState
            // 
            this.cBoxState.FormattingEnabled = true;
            this.cBoxState.Items.AddRange(new object[] {
            "In Good Health",
            "Alive",
            "Responsive",
            "Unresponsive",
            "In Poor Health",
            "Critical",
            "Dead"});
            this.cBoxState.Location = new Point(421, 30);
            this.cBoxState.Name = "cBoxState";
            this.cBoxState.Size = new Size(146, 21);
            this.cBoxState.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(380, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(35, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "State:";
            // 
            // btnDone
            // 
            this.btnDone.Location = new Point(12, 325);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(555, 44);
            this.btnDone.TabIndex = 21;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new EventHandler(this.btnDone_Click);
            // 
            // cBoxAccessibility
            // 
            this.cBoxAccessibility.FormattingEnabled = true;
            this.cBoxAccessibility.Items.AddRange(new object[] {
            "Very Easy",
            "Easy",
            "Average",
            "Difficult",
            "Very Difficult"});
            this.cBoxAccessibility.Location = new Point(421, 111);
            this.cBoxAccessibility.Name = "cBoxAccessibility";
            this.cBoxAccessibility.Size = new Size(146, 21);
            this.cBoxAccessibility.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(348, 114);
            this.label3.Name = "label3";
            this.label3.Size = new Size(67, 13);
            this.label3.TabIndex = 24;
            this.label3.Text = "Accessibility:";
            // 
            // cBoxCondition
            // 
            this.cBoxCondition.FormattingEnabled = true;
            this.cBoxCondition.Items.AddRange(new object[] {
            "Bleeding",
            "Broken Leg",
            "Coughing",
            "Head Trauma",
            "Healthy",
            "In Pain",
            "Problems Breathing",
            "Stomach Trauma",
            "Unconscious"});
            this.cBoxCondition.Location = new Point(421, 57);
            this.cBoxCondition.Name = "cBoxCondition";
            this.cBoxCondition.Size = new Size(146, 21);
            this.cBoxCondition.Sorted = true;
            this.cBoxCondition.TabIndex = 26;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(361, 60);
            this.label4.Name = "label4";
            this.label4.Size = new Size(54, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Condition:";
            // 
            // cBoxPose
            // 
            this.cBoxPose.FormattingEnabled = true;
            this.cBoxPose.Items.AddRange(new object[] {
            "On One Knee",
            "On Both Knees",
            "Standing",
            "Lying Face Down",
            "Lying Face Up",
            "Sitting"});
            this.cBoxPose.Location = new Point(421, 84);
            this.cBoxPose.Name = "cBoxPose";
            this.cBoxPose.Size = new Size(146, 21);
            this.cBoxPose.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(381, 87);
            this.label5.Name = "label5";
            this.label5.Size = new Size(34, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Pose:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(374, 141);
            this.label6.Name = "label6";
            this.label6.Size = new Size(41, 13);
            this.label6.TabIndex = 30;
            this.label6.Text = "Priority:";
            // 
            // cBoxPriority
            // 
            this.cBoxPriority.FormattingEnabled = true;
            this.cBoxPriority.Items.AddRange(new object[] {
            "Very High",
            "High",
            "Normal",
            "Low",
            "Very Low"});
            this.cBoxPriority.Location = new Point(421, 138);
            this.cBoxPriority.Name = "cBoxPriority";
            this.cBoxPriority.Size = new Size(146, 21);
            this.cBoxPriority.TabIndex = 29;
            // 
            // chkListFeatures
            // 
            this.chkListFeatures.CheckOnClick = true;
            this.chkListFeatures.FormattingEnabled = true;
            this.chkListFeatures.Items.AddRange(new object[] {
            "Scars/Blood on Face",
            "Burnt Clothes",
            "Bloody Clothes",
            "Ripped Clothes",
            "Facial Hair",
            "T-Shirt",
            "Polo",
            "Tank Top",
            "Jeans",
            "Sweat Pants"});
            this.chkListFeatures.Location = new Point(421, 165);
            this.chkListFeatures.Name = "chkListFeatures";
            this.chkListFeatures.Size = new Size(146, 154);
            this.chkListFeatures.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(364, 165);
            this.label7.Name = "label7";
            this.label7.Size = new Size(51, 13);
            this.label7.TabIndex = 32;
            this.label7.Text = "Features:";
            // 
            // VictimForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(580, 380);
            this.ControlBox = false;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkListFeatures);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cBoxPriority);
            this.Controls.Add(this.cBoxPose);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cBoxCondition);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cBoxAccessibility);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.cBoxState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cBoxSex);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VictimForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VictimForm";
            this.TopMost = true;
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWebcam)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Held open from the constructor onward; the header and each victim's POINT and SYMBOL
        /// lines are flushed right after writing, so the file on disk stays current while the form
        /// lives.
        /// </summary>
        private StreamWriter fMIFVictim;
        private StreamWriter fMIDVictim;
        /// <summary>
        /// Map origin and cell size from the caller; they are used only to compute the CoordSys
        /// bounds in the header.
        /// </summary>
        private float mapXPosInitial;
        private float mapYPosInitial;
        private double mapResolution;
        private Image jpegImage;
        /// <summary>
        /// Incremented by newVictim before the form is shown, so the first victim is Victim1 in
        /// both the JPEG file name and the .mid row.
        /// </summary>
        private int victimCount = 0;
        private float victimX = 0f;
        private float victimY = 0f;
        /// <summary>
        /// Static, so every VictimForm shares it; it guards jpegImage and the picture box image
        /// between UpdateImage and the button and reset handlers.
        /// </summary>
        private static object jpegImageLock = new object();

        #region Victim
        public VictimForm(float mXPosInitial, float mYPosInitial, double mResolution)
        {
            InitializeComponent();

            mapXPosInitial = mXPosInitial;
            mapYPosInitial = mYPosInitial;
            mapResolution = mResolution;

            fMIFVictim = new StreamWriter("RoboCup/Victims.mif");
            fMIDVictim = new StreamWriter("RoboCup/Victims.mid");   // a new MID with the new MIF; Done appends to it
            // Closed at once so the file is not held open; btnDone_Click reopens it with append
            // set to true.
            fMIDVictim.Close();

            cBoxAccessibility.SelectedIndex = 0;
            cBoxCondition.SelectedIndex = 0;
            cBoxPose.SelectedIndex = 0;
            cBoxPriority.SelectedIndex = 0;
            cBoxSex.SelectedIndex = 0;
            cBoxState.SelectedIndex = 0;

            for (int i = 0; i < chkListFeatures.Items.Count; i++)
                chkListFeatures.SetItemChecked(i, false);

            btnPicture.Enabled = true;
            btnDone.Enabled = false;

            // The bounds run from 499 cells below to 501 cells above the initial position, with
            // map Y first and X second, the same order as the POINT lines. Example: resolution
            // 0.1, initial X 3 and Y 2 give bounds (-47.9, -46.9) (52.1, 53.1).
            float circleXLow = (float)(-499 * mapResolution) + mapYPosInitial;
            float circleYLow = (float)(-499 * mapResolution) + mapXPosInitial;
            float circleXHigh = (float)(501 * mapResolution) + mapYPosInitial;
            float circleYHigh = (float)(501 * mapResolution) + mapXPosInitial;

            fMIFVictim.WriteLine("Version 450");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("Charset \"Neutral\"");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("Delimiter \",\"");
            fMIFVictim.Flush();
            // InvariantCulture keeps a dot as the decimal separator on any locale, so 52.1 cannot
            // become 52,1 and break the comma-separated bounds.
            fMIFVictim.WriteLine(String.Format(CultureInfo.InvariantCulture, "CoordSys NonEarth Units \"m\" Bounds ({0}, {1}) ({2}, {3})", circleXLow, circleYLow, circleXHigh, circleYHigh));
            fMIFVictim.Flush();
            // These eight column declarations must keep the same order and count as the quoted
            // fields btnDone_Click writes into each .mid row.
            fMIFVictim.WriteLine("Columns 8");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_ID char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Sex char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_State char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Condition char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Pose char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Accessibility char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Priority char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("  Victim_Features char(254)");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("Data");
            fMIFVictim.Flush();
            fMIFVictim.WriteLine();
            fMIFVictim.Flush();
        }

        /// <summary>
        /// Stores the victim's map position for the next Done and advances the count that names its
        /// picture and row; the form is only shown here, not reset, so it relies on the previous
        /// Done having called Reset.
        /// </summary>
        public void newVictim(float XPos, float YPos)
        {
            victimX = XPos;
            victimY = YPos;
            victimCount++;
            this.Show();
            this.Visible = true;
        }

        /// <summary>
        /// Disposes the frozen picture, which is the same object as jpegImage, and returns every
        /// field to its first entry, then re-enables Take Picture so UpdateImage starts showing
        /// frames again.
        /// </summary>
        public void Reset()
        {
            lock (jpegImageLock)
            {
                pBoxWebcam.Image.Dispose();
                pBoxWebcam.Image = null;
                jpegImage = null;

                cBoxAccessibility.SelectedIndex = 0;
                cBoxCondition.SelectedIndex = 0;
                cBoxPose.SelectedIndex = 0;
                cBoxPriority.SelectedIndex = 0;
                cBoxSex.SelectedIndex = 0;
                cBoxState.SelectedIndex = 0;

                for (int i = 0; i < chkListFeatures.Items.Count; i++)
                    chkListFeatures.SetItemChecked(i, false);

                btnPicture.Enabled = true;
                btnDone.Enabled = false;
            }
        }

        /// <summary>
        /// Example row for the second victim with Polo and Jeans checked:
        /// Victim2,"Male","Alive",... ending in "Polo, Jeans". Features follow list order through
        /// CheckedIndices and are joined by comma and space inside one quoted field; with none
        /// checked the field is an empty pair of quotes.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // Y is written before X to match the axis order of the header bounds.
            fMIFVictim.WriteLine("POINT " + victimY.ToString(CultureInfo.InvariantCulture) + " " + victimX.ToString(CultureInfo.InvariantCulture));
            fMIFVictim.Flush();
            fMIFVictim.WriteLine("SYMBOL 46 16711680 20");
            fMIFVictim.Flush();

            // Append mode places this victim after the rows from earlier Done clicks.
            fMIDVictim = new StreamWriter("RoboCup/Victims.mid", true);

            fMIDVictim.Write("Victim" + victimCount + ",\"" + cBoxSex.Text + "\",\"" + cBoxState.Text + "\",\"" + cBoxCondition.Text + "\",\"" + cBoxPose.Text + "\",\"" + cBoxAccessibility.Text + "\",\"" + cBoxPriority.Text + "\",\"");

            for (int i = 0; i < chkListFeatures.CheckedIndices.Count; i++)
            {
                fMIDVictim.Write(chkListFeatures.Items[chkListFeatures.CheckedIndices[i]]);
                if (i != chkListFeatures.CheckedIndices.Count - 1)
                    fMIDVictim.Write(", ");
            }

            fMIDVictim.Write("\"\n");
            fMIDVictim.Flush();


            fMIDVictim.Close();

            Reset();

            this.Hide();
            this.Visible = false;
        }

        /// <summary>
        /// Copies the frame held in jpegImage and saves it as RoboCup/Victim&lt;count&gt;.jpeg,
        /// replacing any file of that name. Disabling Take Picture freezes the preview, because
        /// UpdateImage only replaces the image while that button is enabled; enabling Done lets the
        /// record be written.
        /// </summary>
        private void btnPicture_Click(object sender, EventArgs e)
        {
            Bitmap bmImage;
            Graphics graphicsImage;
            Bitmap tmp;

            lock (jpegImageLock)
            {
                if (jpegImage == null) return;   // no camera image since the form was shown or reset
                bmImage = new Bitmap(jpegImage);
                graphicsImage = Graphics.FromImage(bmImage);
                tmp = new Bitmap(bmImage);

                graphicsImage.DrawImage(tmp, new Point(0, 0));

                tmp.Save("RoboCup/Victim" + victimCount + ".jpeg", ImageFormat.Jpeg);

                graphicsImage.Dispose();
                bmImage.Dispose();
                tmp.Dispose();

                bmImage = null;
                graphicsImage = null;
                tmp = null;

                btnPicture.Enabled = false;
                btnDone.Enabled = true;
            }
        }

        /// <summary>
        /// Decodes one frame and swaps it into the preview while Take Picture is enabled; frames
        /// that arrive after a picture is taken are dropped until Reset.
        /// </summary>
        public void UpdateImage(Stream imageStream)
        {
            lock (jpegImageLock)
            {
                if (btnPicture.Enabled)
                {
                    Image previous = jpegImage;
                    using (Image frame = Image.FromStream(imageStream)) jpegImage = new Bitmap(frame);   // a copy: the caller disposes the stream
                    pBoxWebcam.Image = jpegImage;
                    if (previous != null) BeginInvoke(new MethodInvoker(previous.Dispose));   // once the window thread no longer paints it
                }
            }
        }
        #endregion
    }
}
