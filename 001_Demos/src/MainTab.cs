/*
 * A radio button drawn as a flat, borderless button whose picture switches among three
 * caller-supplied images: normal, mouse-over and checked. Mouse enter/leave and checked-changed
 * handlers choose a state and pass it to UpdateImage, which records it in _lastState and shows the
 * matching picture. The image setters check _lastState, so a picture assigned later appears at
 * once if it matches the current state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RFID_Demo
{
    public class MainTab : RadioButton
    {
        Image _imageNormal;
        Image _imageChecked;
        Image _imageMouseover;
        /// <summary>
        /// Starts as Normal, the enum default, so setting ImgPicNormal before any event shows it
        /// immediately.
        /// </summary>
        LastState _lastState;
        private IContainer components;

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
            this.SuspendLayout();
            this.Appearance = System.Windows.Forms.Appearance.Button;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ForeColor = System.Drawing.Color.White;
            this.Location = new System.Drawing.Point(506, 31);
            this.Name = "mainTab1";
            this.Size = new System.Drawing.Size(93, 86);
            this.TabStop = true;
            this.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.UseVisualStyleBackColor = true;
            this.MouseLeave += new System.EventHandler(this.MainTab_MouseLeave);
            this.MouseEnter += new System.EventHandler(this.MainTab_MouseEnter);
            this.CheckedChanged += new System.EventHandler(this.MainTab_CheckedChanged);
            this.ResumeLayout(false);
        }
        public MainTab()
        {
            InitializeComponent();
        }

        enum LastState
        {
            Normal,
            MouseOver,
            Checked
        }

        public Image ImgPicNormal
        {
            get
            {
                return _imageNormal;
            }
            set
            {
                _imageNormal = value;
                if (_lastState == LastState.Normal)
                    UpdateImage(LastState.Normal);
            }
        }

        public Image ImgPicChecked
        {
            get
            {
                return _imageChecked;
            }
            set
            {
                _imageChecked = value;
                if (_lastState == LastState.Checked)
                    UpdateImage(LastState.Checked);
            }
        }

        public Image ImgPicMouseover
        {
            get
            {
                return _imageMouseover;
            }
            set
            {
                _imageMouseover = value;
                if (_lastState == LastState.MouseOver)
                    UpdateImage(LastState.MouseOver);
            }
        }

        /// <summary>
        /// If the chosen state's picture is null, the state is still recorded but the previous
        /// Image stays; for example, with no mouse-over picture, hovering keeps the normal one.
        /// </summary>
        private void UpdateImage(LastState lastState)
        {
            _lastState = lastState;

            switch (_lastState)
            {
                case LastState.Normal:
                    if (_imageNormal != null)
                        this.Image = _imageNormal;
                    return;
                case LastState.MouseOver:
                    if (_imageMouseover != null)
                        this.Image = _imageMouseover;
                    return;
                case LastState.Checked:
                    if (_imageChecked != null)
                        this.Image = _imageChecked;
                    return;
            }
        }

        private void MainTab_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Checked)
                UpdateImage(LastState.Checked);
            else
                UpdateImage(LastState.Normal);
        }

        /// <summary>
        /// A checked tab keeps its checked picture while hovered, so the mouse-over picture appears
        /// only on unchecked tabs.
        /// </summary>
        private void MainTab_MouseEnter(object sender, System.EventArgs e)
        {
            if (!Checked)
                UpdateImage(LastState.MouseOver);
            else
                UpdateImage(LastState.Checked);
        }

        /// <summary>
        /// Restores the picture for the current checked state rather than always the normal one.
        /// </summary>
        private void MainTab_MouseLeave(object sender, System.EventArgs e)
        {
            if (!Checked)
                UpdateImage(LastState.Normal);
            else
                UpdateImage(LastState.Checked);
        }
    }
}
