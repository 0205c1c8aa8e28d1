namespace MoveUC100
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbDevices = new System.Windows.Forms.ComboBox();
            this.tbStat = new System.Windows.Forms.TextBox();
            this.btnSetXAxis = new System.Windows.Forms.Button();
            this.btnHomeXAxis = new System.Windows.Forms.Button();
            this.btnMoveXAxis = new System.Windows.Forms.Button();
            this.tmrStat = new System.Windows.Forms.Timer(this.components);
            this.tbStatRun = new System.Windows.Forms.TextBox();
            this.tbStatHoming = new System.Windows.Forms.TextBox();
            this.btnMoveXAxisRelative = new System.Windows.Forms.Button();
            this.tbHomePos = new System.Windows.Forms.TextBox();
            this.cbHomePos = new System.Windows.Forms.CheckBox();
            this.tbMoveX = new System.Windows.Forms.TextBox();
            this.tbMoveXRelative = new System.Windows.Forms.TextBox();
            this.cbMoveXRelativeRev = new System.Windows.Forms.CheckBox();
            this.tbCoordX = new System.Windows.Forms.TextBox();
            this.tbEStop = new System.Windows.Forms.TextBox();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnLimitOverride = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmbDevices
            // 
            this.cmbDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbDevices.FormattingEnabled = true;
            this.cmbDevices.Location = new System.Drawing.Point(12, 12);
            this.cmbDevices.Name = "cmbDevices";
            this.cmbDevices.Size = new System.Drawing.Size(298, 24);
            this.cmbDevices.TabIndex = 0;
            this.cmbDevices.SelectedIndexChanged += new System.EventHandler(this.cmbDevices_SelectedIndexChanged);
            // 
            // tbStat
            // 
            this.tbStat.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbStat.Location = new System.Drawing.Point(316, 12);
            this.tbStat.Multiline = true;
            this.tbStat.Name = "tbStat";
            this.tbStat.ReadOnly = true;
            this.tbStat.Size = new System.Drawing.Size(616, 417);
            this.tbStat.TabIndex = 14;
            // 
            // btnSetXAxis
            // 
            this.btnSetXAxis.Location = new System.Drawing.Point(235, 72);
            this.btnSetXAxis.Name = "btnSetXAxis";
            this.btnSetXAxis.Size = new System.Drawing.Size(75, 23);
            this.btnSetXAxis.TabIndex = 3;
            this.btnSetXAxis.Text = "Set X axis";
            this.btnSetXAxis.UseVisualStyleBackColor = true;
            this.btnSetXAxis.Click += new System.EventHandler(this.btnSetXAxis_Click);
            // 
            // btnHomeXAxis
            // 
            this.btnHomeXAxis.Location = new System.Drawing.Point(235, 132);
            this.btnHomeXAxis.Name = "btnHomeXAxis";
            this.btnHomeXAxis.Size = new System.Drawing.Size(75, 23);
            this.btnHomeXAxis.TabIndex = 6;
            this.btnHomeXAxis.Text = "Home X axis";
            this.btnHomeXAxis.UseVisualStyleBackColor = true;
            this.btnHomeXAxis.Click += new System.EventHandler(this.btnHomeXAxis_Click);
            // 
            // btnMoveXAxis
            // 
            this.btnMoveXAxis.Location = new System.Drawing.Point(235, 192);
            this.btnMoveXAxis.Name = "btnMoveXAxis";
            this.btnMoveXAxis.Size = new System.Drawing.Size(75, 23);
            this.btnMoveXAxis.TabIndex = 8;
            this.btnMoveXAxis.Text = "Move X";
            this.btnMoveXAxis.UseVisualStyleBackColor = true;
            this.btnMoveXAxis.Click += new System.EventHandler(this.btnMoveXAxis_Click);
            // 
            // tmrStat
            // 
            this.tmrStat.Tick += new System.EventHandler(this.tmrStat_Tick);
            // 
            // tbStatRun
            // 
            this.tbStatRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbStatRun.Location = new System.Drawing.Point(68, 312);
            this.tbStatRun.Name = "tbStatRun";
            this.tbStatRun.ReadOnly = true;
            this.tbStatRun.Size = new System.Drawing.Size(50, 22);
            this.tbStatRun.TabIndex = 12;
            this.tbStatRun.Text = "Run";
            this.tbStatRun.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbStatHoming
            // 
            this.tbStatHoming.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbStatHoming.Location = new System.Drawing.Point(124, 312);
            this.tbStatHoming.Name = "tbStatHoming";
            this.tbStatHoming.ReadOnly = true;
            this.tbStatHoming.Size = new System.Drawing.Size(50, 22);
            this.tbStatHoming.TabIndex = 13;
            this.tbStatHoming.Text = "Ref";
            this.tbStatHoming.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnMoveXAxisRelative
            // 
            this.btnMoveXAxisRelative.Location = new System.Drawing.Point(235, 252);
            this.btnMoveXAxisRelative.Name = "btnMoveXAxisRelative";
            this.btnMoveXAxisRelative.Size = new System.Drawing.Size(75, 23);
            this.btnMoveXAxisRelative.TabIndex = 11;
            this.btnMoveXAxisRelative.Text = "Move X rel";
            this.btnMoveXAxisRelative.UseVisualStyleBackColor = true;
            this.btnMoveXAxisRelative.Click += new System.EventHandler(this.btnMoveXAxisRelative_Click);
            // 
            // tbHomePos
            // 
            this.tbHomePos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHomePos.Location = new System.Drawing.Point(12, 134);
            this.tbHomePos.Name = "tbHomePos";
            this.tbHomePos.Size = new System.Drawing.Size(96, 22);
            this.tbHomePos.TabIndex = 4;
            this.tbHomePos.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbHomePos
            // 
            this.cbHomePos.AutoSize = true;
            this.cbHomePos.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbHomePos.Location = new System.Drawing.Point(114, 136);
            this.cbHomePos.Name = "cbHomePos";
            this.cbHomePos.Size = new System.Drawing.Size(47, 20);
            this.cbHomePos.TabIndex = 5;
            this.cbHomePos.Text = "Set";
            this.cbHomePos.UseVisualStyleBackColor = true;
            // 
            // tbMoveX
            // 
            this.tbMoveX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMoveX.Location = new System.Drawing.Point(12, 192);
            this.tbMoveX.Name = "tbMoveX";
            this.tbMoveX.Size = new System.Drawing.Size(96, 22);
            this.tbMoveX.TabIndex = 7;
            this.tbMoveX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbMoveXRelative
            // 
            this.tbMoveXRelative.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMoveXRelative.Location = new System.Drawing.Point(12, 252);
            this.tbMoveXRelative.Name = "tbMoveXRelative";
            this.tbMoveXRelative.Size = new System.Drawing.Size(96, 22);
            this.tbMoveXRelative.TabIndex = 9;
            this.tbMoveXRelative.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbMoveXRelativeRev
            // 
            this.cbMoveXRelativeRev.AutoSize = true;
            this.cbMoveXRelativeRev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbMoveXRelativeRev.Location = new System.Drawing.Point(114, 254);
            this.cbMoveXRelativeRev.Name = "cbMoveXRelativeRev";
            this.cbMoveXRelativeRev.Size = new System.Drawing.Size(79, 20);
            this.cbMoveXRelativeRev.TabIndex = 10;
            this.cbMoveXRelativeRev.Text = "Reverse";
            this.cbMoveXRelativeRev.UseVisualStyleBackColor = true;
            // 
            // tbCoordX
            // 
            this.tbCoordX.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCoordX.Location = new System.Drawing.Point(214, 312);
            this.tbCoordX.Name = "tbCoordX";
            this.tbCoordX.ReadOnly = true;
            this.tbCoordX.Size = new System.Drawing.Size(96, 22);
            this.tbCoordX.TabIndex = 15;
            this.tbCoordX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbEStop
            // 
            this.tbEStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbEStop.Location = new System.Drawing.Point(12, 312);
            this.tbEStop.Name = "tbEStop";
            this.tbEStop.ReadOnly = true;
            this.tbEStop.Size = new System.Drawing.Size(50, 22);
            this.tbEStop.TabIndex = 16;
            this.tbEStop.Text = "EStop";
            this.tbEStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(154, 366);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 17;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnLimitOverride
            // 
            this.btnLimitOverride.Location = new System.Drawing.Point(235, 366);
            this.btnLimitOverride.Name = "btnLimitOverride";
            this.btnLimitOverride.Size = new System.Drawing.Size(75, 23);
            this.btnLimitOverride.TabIndex = 18;
            this.btnLimitOverride.Text = "Limit ovr";
            this.btnLimitOverride.UseVisualStyleBackColor = true;
            this.btnLimitOverride.Click += new System.EventHandler(this.btnLimitOverride_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 441);
            this.Controls.Add(this.btnLimitOverride);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.tbEStop);
            this.Controls.Add(this.tbCoordX);
            this.Controls.Add(this.cbMoveXRelativeRev);
            this.Controls.Add(this.tbMoveXRelative);
            this.Controls.Add(this.tbMoveX);
            this.Controls.Add(this.cbHomePos);
            this.Controls.Add(this.tbHomePos);
            this.Controls.Add(this.btnMoveXAxisRelative);
            this.Controls.Add(this.tbStatHoming);
            this.Controls.Add(this.tbStatRun);
            this.Controls.Add(this.btnMoveXAxis);
            this.Controls.Add(this.btnHomeXAxis);
            this.Controls.Add(this.btnSetXAxis);
            this.Controls.Add(this.tbStat);
            this.Controls.Add(this.cmbDevices);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbDevices;
        private System.Windows.Forms.TextBox tbStat;
        private System.Windows.Forms.Button btnSetXAxis;
        private System.Windows.Forms.Button btnHomeXAxis;
        private System.Windows.Forms.Button btnMoveXAxis;
        private System.Windows.Forms.Timer tmrStat;
        private System.Windows.Forms.TextBox tbStatRun;
        private System.Windows.Forms.TextBox tbStatHoming;
        private System.Windows.Forms.Button btnMoveXAxisRelative;
        private System.Windows.Forms.TextBox tbHomePos;
        private System.Windows.Forms.CheckBox cbHomePos;
        private System.Windows.Forms.TextBox tbMoveX;
        private System.Windows.Forms.TextBox tbMoveXRelative;
        private System.Windows.Forms.CheckBox cbMoveXRelativeRev;
        private System.Windows.Forms.TextBox tbCoordX;
        private System.Windows.Forms.TextBox tbEStop;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnLimitOverride;
    }
}
