using System;
using System.Drawing;
using multibotzap.Properties;

namespace zalnoto.Control
{
    public class panelFlowLogs : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private zalnoto.Grafics.PictureRoundImage profileImage;
        private System.Windows.Forms.Label numbervalue;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label namevalue;

        public panelFlowLogs()
        {
            InitializeComponent();
        }

        string _name;
        /// <summary>
        /// Atributo name para painel
        /// </summary>
        public String NamePanel
        {
            get => _name; set
            {
                _name = value;
                namevalue.Text = NamePanel;
            }
        }
        string _number;
        /// <summary>
        /// Atributo number para painel
        /// </summary>
        public String NumberPanel
        {
            get => _number; set
            {
                _number = value;
                numbervalue.Text = NumberPanel;
            }
        }

        Image _image;
        /// <summary>
        /// Carrega a imagem do Painel
        /// </summary>
        public Image ImagePanel
        {
            get => _image; set
            {
                _image = value;
                profileImage.BackgroundImage = ImagePanel;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.numbervalue = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.namevalue = new System.Windows.Forms.Label();
            this.profileImage = new zalnoto.Grafics.PictureRoundImage();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.profileImage)).BeginInit();
            this.SuspendLayout();
            // 
            // numbervalue
            // 
            this.numbervalue.AutoEllipsis = true;
            this.numbervalue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numbervalue.Location = new System.Drawing.Point(3, 18);
            this.numbervalue.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.numbervalue.Name = "numbervalue";
            this.numbervalue.Size = new System.Drawing.Size(178, 13);
            this.numbervalue.TabIndex = 3;
            this.numbervalue.Text = "None";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numbervalue);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(51, 1);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(184, 44);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Número";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.namevalue);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.ForeColor = System.Drawing.Color.White;
            this.groupBox2.Location = new System.Drawing.Point(6, 45);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(229, 44);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Nome";
            // 
            // namevalue
            // 
            this.namevalue.AutoEllipsis = true;
            this.namevalue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.namevalue.Location = new System.Drawing.Point(3, 18);
            this.namevalue.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.namevalue.Name = "namevalue";
            this.namevalue.Size = new System.Drawing.Size(223, 13);
            this.namevalue.TabIndex = 3;
            this.namevalue.Text = "None";
            // 
            // profileImage
            // 
            this.profileImage.BackColor = System.Drawing.Color.White;
            this.profileImage.BackgroundImage = Resources.profilezp;
            this.profileImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.profileImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileImage.Location = new System.Drawing.Point(6, 6);
            this.profileImage.Margin = new System.Windows.Forms.Padding(6);
            this.profileImage.Name = "profileImage";
            this.profileImage.Size = new System.Drawing.Size(39, 39);
            this.profileImage.TabIndex = 0;
            this.profileImage.TabStop = false;
            // 
            // panelFlowLogs
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(58)))), ((int)(((byte)(180)))));
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.profileImage);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "panelFlowLogs";
            this.Size = new System.Drawing.Size(242, 94);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.profileImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
