/*
 * Runs a stepped frequency sweep from a Windows Forms window and sends each frequency as text
 * commands over a serial port. The numeric boxes, unit radio buttons and check boxes copy their
 * values into private fields through their change handlers. Button1 through Button4 open or close
 * the port and switch Timer1 on and off. Each Timer1 tick sends the current frequency, times the
 * unit factor, as an "F" command and moves it one step toward the stop value; Timer2 separately
 * sends a changed output level as an "L" command. Every command is written one character at a time
 * by data_out, which does nothing while the port is closed.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DDS_WIN_CTRL
{
    /// <summary>
    /// The sweep state lives in the double and int fields declared after the properties, not in the
    /// controls. The controls are read only through their ValueChanged and CheckedChanged handlers,
    /// or directly for the two check boxes and the combo box.
    /// </summary>
    [DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing the component container
            // throws.
            try
            {
                // components owns both timers and the serial port, because they were built with it
                // as their container, so disposing it stops the timers and releases the port.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each backing field carries this attribute to link it to the property of the same name
        /// that wraps it.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label4")]
        private System.Windows.Forms.Label _Label4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button3")]
        private System.Windows.Forms.Button _Button3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown4")]
        private System.Windows.Forms.NumericUpDown _NumericUpDown4;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label5")]
        private System.Windows.Forms.Label _Label5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown5")]
        private System.Windows.Forms.NumericUpDown _NumericUpDown5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label9")]
        private System.Windows.Forms.Label _Label9;
        [System.Runtime.CompilerServices.AccessedThroughProperty("StatusStrip1")]
        private System.Windows.Forms.StatusStrip _StatusStrip1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ToolStripStatusLabel1")]
        private System.Windows.Forms.ToolStripStatusLabel _ToolStripStatusLabel1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("ComboBox2")]
        private System.Windows.Forms.ComboBox _ComboBox2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckBox2")]
        private System.Windows.Forms.CheckBox _CheckBox2;
        /// <summary>
        /// Baud rate is fixed at 115200 during initialization; the port name is taken from
        /// ComboBox2 each time Button1 or Button4 opens it.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("SerialPort1")]
        private System.IO.Ports.SerialPort _SerialPort1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button4")]
        private System.Windows.Forms.Button _Button4;
        /// <summary>
        /// Created disabled; Button1 and Button3 enable it, and its interval is kept equal to
        /// step_time.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;
        /// <summary>
        /// Enabled from construction with a 300 ms interval, so it polls for level changes whether
        /// or not a sweep is running.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("Timer2")]
        private System.Windows.Forms.Timer _Timer2;
        /// <summary>
        /// NumericUpDown1 to NumericUpDown3 accept 0 to 160000000 whole units, in the unit chosen
        /// by the radio buttons.
        /// </summary>
        [System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown1")]
        private System.Windows.Forms.NumericUpDown _NumericUpDown1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown2")]
        private System.Windows.Forms.NumericUpDown _NumericUpDown2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("NumericUpDown3")]
        private System.Windows.Forms.NumericUpDown _NumericUpDown3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadioButton1")]
        private System.Windows.Forms.RadioButton _RadioButton1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadioButton2")]
        private System.Windows.Forms.RadioButton _RadioButton2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadioButton3")]
        private System.Windows.Forms.RadioButton _RadioButton3;
        [System.Runtime.CompilerServices.AccessedThroughProperty("GroupBox1")]
        private System.Windows.Forms.GroupBox _GroupBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("CheckBox1")]
        private System.Windows.Forms.CheckBox _CheckBox1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Label6")]
        private System.Windows.Forms.Label _Label6;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Label3 = new System.Windows.Forms.Label();
            Label4 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            _Button1 = new System.Windows.Forms.Button();
            _Button1.Click += new EventHandler(Button1_Click);
            _Button2 = new System.Windows.Forms.Button();
            _Button2.Click += new EventHandler(Button2_Click);
            _Button3 = new System.Windows.Forms.Button();
            _Button3.Click += new EventHandler(Button3_Click);
            _NumericUpDown4 = new System.Windows.Forms.NumericUpDown();
            _NumericUpDown4.ValueChanged += new EventHandler(NumericUpDown4_ValueChanged);
            Label2 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            _NumericUpDown5 = new System.Windows.Forms.NumericUpDown();
            _NumericUpDown5.ValueChanged += new EventHandler(NumericUpDown5_ValueChanged);
            Label9 = new System.Windows.Forms.Label();
            _StatusStrip1 = new System.Windows.Forms.StatusStrip();
            _ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            _Timer1 = new System.Windows.Forms.Timer(components);
            _Timer1.Tick += new EventHandler(Timer1_Tick);
            _ComboBox2 = new System.Windows.Forms.ComboBox();
            _CheckBox2 = new System.Windows.Forms.CheckBox();
            _SerialPort1 = new System.IO.Ports.SerialPort(components);
            _Button4 = new System.Windows.Forms.Button();
            _Button4.Click += new EventHandler(Button4_Click);
            _Timer2 = new System.Windows.Forms.Timer(components);
            _Timer2.Tick += new EventHandler(Timer2_Tick);
            _NumericUpDown1 = new System.Windows.Forms.NumericUpDown();
            _NumericUpDown1.ValueChanged += new EventHandler(NumericUpDown1_ValueChanged);
            _NumericUpDown2 = new System.Windows.Forms.NumericUpDown();
            _NumericUpDown2.ValueChanged += new EventHandler(NumericUpDown2_ValueChanged);
            _NumericUpDown3 = new System.Windows.Forms.NumericUpDown();
            _NumericUpDown3.ValueChanged += new EventHandler(NumericUpDown3_ValueChanged);
            _RadioButton1 = new System.Windows.Forms.RadioButton();
            _RadioButton1.CheckedChanged += new EventHandler(RadioButton1_CheckedChanged);
            _RadioButton2 = new System.Windows.Forms.RadioButton();
            _RadioButton2.CheckedChanged += new EventHandler(RadioButton2_CheckedChanged);
            _RadioButton3 = new System.Windows.Forms.RadioButton();
            _RadioButton3.CheckedChanged += new EventHandler(RadioButton3_CheckedChanged);
            _GroupBox1 = new System.Windows.Forms.GroupBox();
            _CheckBox1 = new System.Windows.Forms.CheckBox();
            _Label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown5).BeginInit();
            _StatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown3).BeginInit();
            _GroupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(12, 23);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(40, 12);
            Label3.TabIndex = 7;
            Label3.Text = "スタート";
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(12, 54);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(38, 12);
            Label4.TabIndex = 10;
            Label4.Text = "ストップ";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(12, 85);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(39, 12);
            Label1.TabIndex = 13;
            Label1.Text = "ステップ";
            // 
            // Button1
            // 
            _Button1.Location = new System.Drawing.Point(208, 133);
            _Button1.Name = "Button1";
            _Button1.Size = new System.Drawing.Size(75, 23);
            _Button1.TabIndex = 14;
            _Button1.Text = "開始";
            _Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            _Button2.Enabled = false;
            _Button2.Location = new System.Drawing.Point(289, 133);
            _Button2.Name = "Button2";
            _Button2.Size = new System.Drawing.Size(75, 23);
            _Button2.TabIndex = 15;
            _Button2.Text = "停止";
            _Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            _Button3.Location = new System.Drawing.Point(208, 162);
            _Button3.Name = "Button3";
            _Button3.Size = new System.Drawing.Size(75, 23);
            _Button3.TabIndex = 16;
            _Button3.Text = "再開";
            _Button3.UseVisualStyleBackColor = true;
            // 
            // NumericUpDown4
            // 
            _NumericUpDown4.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            _NumericUpDown4.Location = new System.Drawing.Point(122, 162);
            _NumericUpDown4.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            _NumericUpDown4.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            _NumericUpDown4.Name = "NumericUpDown4";
            _NumericUpDown4.Size = new System.Drawing.Size(58, 19);
            _NumericUpDown4.TabIndex = 17;
            _NumericUpDown4.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(14, 165);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(86, 12);
            Label2.TabIndex = 18;
            Label2.Text = "ステップ間隔(ms)";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(10, 140);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(108, 12);
            Label5.TabIndex = 19;
            Label5.Text = "出力レベル(0～100%)";
            // 
            // NumericUpDown5
            // 
            _NumericUpDown5.Location = new System.Drawing.Point(122, 137);
            _NumericUpDown5.Name = "NumericUpDown5";
            _NumericUpDown5.Size = new System.Drawing.Size(58, 19);
            _NumericUpDown5.TabIndex = 22;
            _NumericUpDown5.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new System.Drawing.Point(212, 60);
            Label9.Name = "Label9";
            Label9.Size = new System.Drawing.Size(69, 12);
            Label9.TabIndex = 23;
            Label9.Text = "シリアルポート";
            // 
            // StatusStrip1
            // 
            _StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _ToolStripStatusLabel1 });
            _StatusStrip1.Location = new System.Drawing.Point(0, 217);
            _StatusStrip1.Name = "StatusStrip1";
            _StatusStrip1.Size = new System.Drawing.Size(380, 22);
            _StatusStrip1.TabIndex = 26;
            _StatusStrip1.Text = "StatusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            _ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            _ToolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // ComboBox2
            // 
            _ComboBox2.FormattingEnabled = true;
            _ComboBox2.Location = new System.Drawing.Point(287, 56);
            _ComboBox2.Name = "ComboBox2";
            _ComboBox2.Size = new System.Drawing.Size(75, 20);
            _ComboBox2.Sorted = true;
            _ComboBox2.TabIndex = 27;
            // 
            // CheckBox2
            // 
            _CheckBox2.AutoSize = true;
            _CheckBox2.Location = new System.Drawing.Point(214, 85);
            _CheckBox2.Name = "CheckBox2";
            _CheckBox2.Size = new System.Drawing.Size(65, 16);
            _CheckBox2.TabIndex = 30;
            _CheckBox2.Text = "繰り返し";
            _CheckBox2.UseVisualStyleBackColor = true;
            // 
            // SerialPort1
            // 
            _SerialPort1.BaudRate = 115200;
            // 
            // Button4
            // 
            _Button4.Location = new System.Drawing.Point(289, 162);
            _Button4.Name = "Button4";
            _Button4.Size = new System.Drawing.Size(75, 23);
            _Button4.TabIndex = 35;
            _Button4.Text = "終了";
            _Button4.UseVisualStyleBackColor = true;
            // 
            // Timer2
            // 
            _Timer2.Enabled = true;
            _Timer2.Interval = 300;
            // 
            // NumericUpDown1
            // 
            _NumericUpDown1.Location = new System.Drawing.Point(60, 20);
            _NumericUpDown1.Maximum = new decimal(new int[] { 160000000, 0, 0, 0 });
            _NumericUpDown1.Name = "NumericUpDown1";
            _NumericUpDown1.Size = new System.Drawing.Size(120, 19);
            _NumericUpDown1.TabIndex = 36;
            // 
            // NumericUpDown2
            // 
            _NumericUpDown2.Location = new System.Drawing.Point(60, 51);
            _NumericUpDown2.Maximum = new decimal(new int[] { 160000000, 0, 0, 0 });
            _NumericUpDown2.Name = "NumericUpDown2";
            _NumericUpDown2.Size = new System.Drawing.Size(120, 19);
            _NumericUpDown2.TabIndex = 37;
            // 
            // NumericUpDown3
            // 
            _NumericUpDown3.Location = new System.Drawing.Point(60, 82);
            _NumericUpDown3.Maximum = new decimal(new int[] { 160000000, 0, 0, 0 });
            _NumericUpDown3.Name = "NumericUpDown3";
            _NumericUpDown3.Size = new System.Drawing.Size(120, 19);
            _NumericUpDown3.TabIndex = 38;
            // 
            // RadioButton1
            // 
            _RadioButton1.AutoSize = true;
            _RadioButton1.Checked = true;
            _RadioButton1.Location = new System.Drawing.Point(8, 18);
            _RadioButton1.Name = "RadioButton1";
            _RadioButton1.Size = new System.Drawing.Size(36, 16);
            _RadioButton1.TabIndex = 39;
            _RadioButton1.TabStop = true;
            _RadioButton1.Text = "Hz";
            _RadioButton1.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            _RadioButton2.AutoSize = true;
            _RadioButton2.Location = new System.Drawing.Point(50, 18);
            _RadioButton2.Name = "RadioButton2";
            _RadioButton2.Size = new System.Drawing.Size(43, 16);
            _RadioButton2.TabIndex = 40;
            _RadioButton2.Text = "KHz";
            _RadioButton2.UseVisualStyleBackColor = true;
            // 
            // RadioButton3
            // 
            _RadioButton3.AutoSize = true;
            _RadioButton3.Location = new System.Drawing.Point(99, 18);
            _RadioButton3.Name = "RadioButton3";
            _RadioButton3.Size = new System.Drawing.Size(45, 16);
            _RadioButton3.TabIndex = 41;
            _RadioButton3.Text = "MHz";
            _RadioButton3.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            _GroupBox1.Controls.Add(_RadioButton1);
            _GroupBox1.Controls.Add(_RadioButton3);
            _GroupBox1.Controls.Add(_RadioButton2);
            _GroupBox1.Location = new System.Drawing.Point(205, 10);
            _GroupBox1.Name = "GroupBox1";
            _GroupBox1.Size = new System.Drawing.Size(159, 40);
            _GroupBox1.TabIndex = 42;
            _GroupBox1.TabStop = false;
            _GroupBox1.Text = "単位";
            // 
            // CheckBox1
            // 
            _CheckBox1.AutoSize = true;
            _CheckBox1.Location = new System.Drawing.Point(16, 191);
            _CheckBox1.Name = "CheckBox1";
            _CheckBox1.Size = new System.Drawing.Size(337, 16);
            _CheckBox1.TabIndex = 43;
            _CheckBox1.Text = "高速スイープ　※パソコンが速い場合はDDSが誤動作する場合あり";
            _CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Label6
            // 
            _Label6.AutoSize = true;
            _Label6.Location = new System.Drawing.Point(58, 107);
            _Label6.Name = "Label6";
            _Label6.Size = new System.Drawing.Size(140, 12);
            _Label6.TabIndex = 44;
            _Label6.Text = "※ステップ=0Hz 固定周波数";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(380, 239);
            Controls.Add(_Label6);
            Controls.Add(_CheckBox1);
            Controls.Add(_GroupBox1);
            Controls.Add(_NumericUpDown3);
            Controls.Add(_NumericUpDown2);
            Controls.Add(_NumericUpDown1);
            Controls.Add(_Button4);
            Controls.Add(_CheckBox2);
            Controls.Add(_ComboBox2);
            Controls.Add(_StatusStrip1);
            Controls.Add(Label9);
            Controls.Add(_NumericUpDown5);
            Controls.Add(Label5);
            Controls.Add(Label2);
            Controls.Add(_NumericUpDown4);
            Controls.Add(_Button3);
            Controls.Add(_Button2);
            Controls.Add(_Button1);
            Controls.Add(Label1);
            Controls.Add(Label4);
            Controls.Add(Label3);
            Name = "Form1";
            Text = "GARLENOR-DDS-SWEEP　Ver1.0.0";
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown4).EndInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown5).EndInit();
            _StatusStrip1.ResumeLayout(false);
            _StatusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown1).EndInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown2).EndInit();
            ((System.ComponentModel.ISupportInitialize)_NumericUpDown3).EndInit();
            _GroupBox1.ResumeLayout(false);
            _GroupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Plain pass-through property: the label has no event handler, so the setter only replaces
        /// the field.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            // Synchronized makes the setter take a lock on the form instance while it runs.
            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // Moving the handler from the old button to the new one keeps exactly one Click
                // subscription. Assigning null just detaches it. InitializeComponent writes the
                // backing field directly and attaches the handler itself, so this setter is not
                // used there.
                EventHandler handler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= handler;
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += handler;
                }
            }
        }

        /// <summary>
        /// Same handler swap as Button1, for the pause handler.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= handler;
                }

                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += handler;
                }
            }
        }

        /// <summary>
        /// Same handler swap, for the resume handler.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button3_Click;
                if (_Button3 != null)
                {
                    _Button3.Click -= handler;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += handler;
                }
            }
        }

        /// <summary>
        /// Step interval in milliseconds, limited to 10 to 10000 in steps of 10. Timer1.Interval is
        /// always at least 10, as the timer requires.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown NumericUpDown4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumericUpDown4;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown4_ValueChanged;
                if (_NumericUpDown4 != null)
                {
                    _NumericUpDown4.ValueChanged -= handler;
                }

                _NumericUpDown4 = value;
                if (_NumericUpDown4 != null)
                {
                    _NumericUpDown4.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        /// <summary>
        /// Uses the default range 0 to 100, so out_level always fits the three digits of the "L"
        /// command.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown NumericUpDown5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumericUpDown5;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown5_ValueChanged;
                if (_NumericUpDown5 != null)
                {
                    _NumericUpDown5.ValueChanged -= handler;
                }

                _NumericUpDown5 = value;
                if (_NumericUpDown5 != null)
                {
                    _NumericUpDown5.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.Label Label9
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label9;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        internal virtual System.Windows.Forms.StatusStrip StatusStrip1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _StatusStrip1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _StatusStrip1 = value;
            }
        }

        /// <summary>
        /// The status label shows the last frequency sent, formatted by Timer1_Tick.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ToolStripStatusLabel1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolStripStatusLabel1 = value;
            }
        }

        /// <summary>
        /// Sorted list of port names, filled in Form1_Load; the selected entry becomes the port
        /// name on Button1 or Button4.
        /// </summary>
        internal virtual System.Windows.Forms.ComboBox ComboBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ComboBox2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox2 = value;
            }
        }

        /// <summary>
        /// Repeat option; all_stop reads it when a sweep passes its stop value.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox CheckBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox2 = value;
            }
        }

        internal virtual System.IO.Ports.SerialPort SerialPort1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _SerialPort1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _SerialPort1 = value;
            }
        }

        /// <summary>
        /// Same handler swap, for the exit handler.
        /// </summary>
        internal virtual System.Windows.Forms.Button Button4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= handler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += handler;
                }
            }
        }

        /// <summary>
        /// Same handler swap as the buttons. Unlike the other wrappers this one is public, and its
        /// Tick handler drives the sweep.
        /// </summary>
        public virtual System.Windows.Forms.Timer Timer1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Timer1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Timer1_Tick;
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= handler;
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += handler;
                }
            }
        }

        /// <summary>
        /// Same handler swap, for the level poller.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Timer2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Timer2_Tick;
                if (_Timer2 != null)
                {
                    _Timer2.Tick -= handler;
                }

                _Timer2 = value;
                if (_Timer2 != null)
                {
                    _Timer2.Tick += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.NumericUpDown NumericUpDown1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumericUpDown1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown1_ValueChanged;
                if (_NumericUpDown1 != null)
                {
                    _NumericUpDown1.ValueChanged -= handler;
                }

                _NumericUpDown1 = value;
                if (_NumericUpDown1 != null)
                {
                    _NumericUpDown1.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.NumericUpDown NumericUpDown2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumericUpDown2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown2_ValueChanged;
                if (_NumericUpDown2 != null)
                {
                    _NumericUpDown2.ValueChanged -= handler;
                }

                _NumericUpDown2 = value;
                if (_NumericUpDown2 != null)
                {
                    _NumericUpDown2.ValueChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.NumericUpDown NumericUpDown3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumericUpDown3;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = NumericUpDown3_ValueChanged;
                if (_NumericUpDown3 != null)
                {
                    _NumericUpDown3.ValueChanged -= handler;
                }

                _NumericUpDown3 = value;
                if (_NumericUpDown3 != null)
                {
                    _NumericUpDown3.ValueChanged += handler;
                }
            }
        }

        /// <summary>
        /// RadioButton1 starts checked, which matches the initial fact of 1.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton1_CheckedChanged;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged -= handler;
                }

                _RadioButton1 = value;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton2;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton2_CheckedChanged;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged -= handler;
                }

                _RadioButton2 = value;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton3;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton3_CheckedChanged;
                if (_RadioButton3 != null)
                {
                    _RadioButton3.CheckedChanged -= handler;
                }

                _RadioButton3 = value;
                if (_RadioButton3 != null)
                {
                    _RadioButton3.CheckedChanged += handler;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        /// <summary>
        /// Fast-sweep option; data_out reads it to decide whether to pause between characters.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox1;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox1 = value;
            }
        }

        internal virtual System.Windows.Forms.Label Label6
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label6;
            }

            [System.Diagnostics.DebuggerNonUserCode(), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        /// <summary>
        /// Start frequency in the selected unit, copied from NumericUpDown1.
        /// </summary>
        private double start_f;
        /// <summary>
        /// Stop frequency in the selected unit; the sweep direction depends on whether it is above
        /// or below start_f.
        /// </summary>
        private double stop_f;
        /// <summary>
        /// Step size in the selected unit. A value of 0 keeps out_f at start_f, so the same
        /// frequency is sent on every tick.
        /// </summary>
        private double step_f;
        /// <summary>
        /// Timer1 interval in ms. data_out also compares it with 150 to decide on pacing.
        /// </summary>
        private int step_time;
        /// <summary>
        /// Output level 0 to 100, sent as "L" plus three digits.
        /// </summary>
        private int out_level;
        /// <summary>
        /// Set when the level changes and cleared by Timer2_Tick once the level has been sent.
        /// </summary>
        private bool out_level_updt;
        /// <summary>
        /// Current sweep position in the selected unit, before multiplying by fact.
        /// </summary>
        private double out_f;
        /// <summary>
        /// Unit multiplier applied at send time: 1, 1000 or 1000000.
        /// </summary>
        private double fact;
        /// <summary>
        /// Set by a pause and consumed by a resume, so Button3 acts only after Button2.
        /// </summary>
        private bool resume_on;

        /// <summary>
        /// Fields get their defaults before InitializeComponent builds the controls; Form1_Load
        /// then pushes those defaults into the numeric boxes.
        /// </summary>
        public Form1()
        {
            Load += Form1_Load;
            // Registers a weak reference to this instance in the static list kept by
            // __ENCAddToList.
            __ENCAddToList(this);
            start_f = 0.0d;
            stop_f = 0.0d;
            step_f = 0.0d;
            step_time = 100;
            out_level = 100;
            out_level_updt = false;
            out_f = 0.0d;
            fact = 1.0d;
            resume_on = false;
            InitializeComponent();
        }

        /// <summary>
        /// Copies the field defaults into the numeric boxes so controls and fields agree.
        /// Afterwards each ValueChanged handler copies the other way. It then lists the serial
        /// ports present at load time; ports added later do not appear.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            NumericUpDown1.Value = Conversions.ToDecimal(start_f);
            NumericUpDown2.Value = Conversions.ToDecimal(stop_f);
            NumericUpDown3.Value = Conversions.ToDecimal(step_f);
            NumericUpDown4.Value = Conversions.ToDecimal(step_time);
            NumericUpDown5.Value = Conversions.ToDecimal(out_level);
            var Myport = System.IO.Ports.SerialPort.GetPortNames();
            ComboBox2.Items.Clear();
            foreach (string Port in Myport)
                ComboBox2.Items.Add(Port);
            // With no ports nothing is selected, so SelectedItem stays null until the user picks
            // one.
            if (ComboBox2.Items.Count > 0)
                ComboBox2.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts a sweep from start_f. It reopens the port, sends "A", rejects equal start and
        /// stop values, then enables Timer1 and switches the buttons to the running state.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Closing first lets a different port chosen in ComboBox2 take effect; PortName cannot
            // be changed while the port is open.
            if (SerialPort1.IsOpen)
                SerialPort1.Close();
            try
            {
                // A null SelectedItem (no ports listed) throws here. It is caught below and
                // reported with the same message as a failed open.
                SerialPort1.PortName = ComboBox2.SelectedItem.ToString();
                SerialPort1.Open();
            }
            catch (Exception)
            {
                Interaction.MsgBox("COMポートがオープンできません。");
                return;
            }
            // "A" goes out before the equality check, so it is sent even when the sweep is then
            // refused and the port closed.
            data_out("A");
            if (start_f == stop_f)
            {
                Interaction.MsgBox("スタートとストップの周波数が同じです。");
                SerialPort1.Close();
            }
            else
            {
                // Always restarts at start_f, unlike Button3, which continues from the current
                // out_f.
                out_f = start_f;
                Timer1.Interval = step_time;
                Timer1.Enabled = true;
                Button1.Enabled = false;
                Button2.Enabled = true;
                Button3.Enabled = false;
            }
        }

        /// <summary>
        /// Changing the interval mid-sweep takes effect at once, because Timer1 is updated directly
        /// as well as step_time.
        /// </summary>
        private void NumericUpDown4_ValueChanged(object sender, EventArgs e)
        {
            step_time = Conversions.ToInteger(NumericUpDown4.Value);
            Timer1.Interval = step_time;
        }

        /// <summary>
        /// Only raises the flag; the actual "L" command waits for the next Timer2 tick, at most
        /// about 300 ms later, and only if the port is open.
        /// </summary>
        private void NumericUpDown5_ValueChanged(object sender, EventArgs e)
        {
            out_level = Conversions.ToInteger(NumericUpDown5.Value);
            out_level_updt = true;
        }

        /// <summary>
        /// Called by Timer1_Tick once out_f has passed stop_f. Without repeat it closes the port,
        /// stops Timer1 and re-enables Button1 and Button3. With repeat it only rewinds out_f, so
        /// the next tick sends start_f again.
        /// </summary>
        public void all_stop()
        {
            if (!CheckBox2.Checked)
            {
                SerialPort1.Close();
                Timer1.Enabled = false;
                Button1.Enabled = true;
                Button2.Enabled = false;
                Button3.Enabled = true;
            }
            else
            {
                out_f = start_f;
            }
        }

        /// <summary>
        /// Sends first, then steps, so every value from start_f up to and including stop_f is sent.
        /// Example: start 1000, stop 2000, step 500 sends 1000, 1500 and 2000; the fourth tick
        /// finds out_f at 2500 and calls all_stop. The direction test reads the fields on every
        /// tick, so editing start or stop mid-sweep can reverse it.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            string out_buff;
            // Scaling happens here, not when the fields are set, so switching units mid-sweep
            // changes the very next value sent.
            double out_liner_f = out_f * fact;
            if (SerialPort1.IsOpen)
            {
                // Formats the value as nine zero-padded digits rounded to an integer. Example:
                // out_f 1500 with fact 1000 gives 1500000 and sends "F001500000".
                out_buff = "F" + out_liner_f.ToString("000000000");
                ToolStripStatusLabel1.Text = out_liner_f.ToString("000,000,000Hz");
                data_out(out_buff);
            }
            // An upward sweep stops once out_f exceeds stop_f. With step_f 0, out_f never moves,
            // so the same frequency repeats until paused.
            if (start_f < stop_f)
            {
                out_f = out_f + step_f;
                if (stop_f < out_f)
                    all_stop();
            }
            else
            {
                // A downward sweep subtracts the step and stops once out_f drops below stop_f.
                out_f = out_f - step_f;
                if (stop_f > out_f)
                    all_stop();
            }
        }

        /// <summary>
        /// Pauses by stopping Timer1 only. The port stays open and out_f keeps its value, so Timer2
        /// can still send level changes while paused.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            Timer1.Enabled = false;
            Button1.Enabled = true;
            Button2.Enabled = false;
            Button3.Enabled = true;
            resume_on = true;
        }

        /// <summary>
        /// Continues from the current out_f with the interval already in Timer1; unlike Button1 it
        /// neither reopens the port nor sends "A".
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            // Resume works only while a pause has set this flag; a resume clears it again.
            if (resume_on)
            {
                resume_on = false;
                Timer1.Enabled = true;
                Button1.Enabled = false;
                Button2.Enabled = true;
                Button3.Enabled = false;
            }
        }

        /// <summary>
        /// Sends "B" before exiting. If the port is closed, it briefly opens the selected port to
        /// send it and ignores any failure, including no port being selected; the form closes in
        /// every case.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            if (SerialPort1.IsOpen)
            {
                data_out("B");
                SerialPort1.Close();
            }
            else
            {
                try
                {
                    SerialPort1.PortName = ComboBox2.SelectedItem.ToString();
                    SerialPort1.Open();
                    data_out("B");
                    SerialPort1.Close();
                }
                catch (Exception)
                {
                }
            }
            // Closing the form leads to Dispose, which also disposes the timers and the serial
            // port through components.
            Close();
        }

        /// <summary>
        /// Sends the level only when the port is open. A change made while it is closed keeps
        /// out_level_updt set, so the level is sent on the first tick after Button1 opens the port.
        /// The starting level is never sent unless it is changed.
        /// </summary>
        private void Timer2_Tick(object sender, EventArgs e)
        {
            string out_buff;
            if (SerialPort1.IsOpen)
            {
                if (out_level_updt)
                {
                    // Three-digit zero padding: a level of 50 becomes "L050", and 100 becomes
                    // "L100".
                    out_buff = "L" + out_level.ToString("000");
                    data_out(out_buff);
                    out_level_updt = false;
                }
            }
        }

        /// <summary>
        /// Writes the command one character at a time and returns without writing when the port is
        /// closed. Each write runs on the UI thread, so the sleeps below hold up the window.
        /// </summary>
        public void data_out(string buff)
        {
            int i;
            string out_buff;
            if (SerialPort1.IsOpen)
            {
                for (i = 0; i < buff.Length; i++)
                {
                    out_buff = buff.Substring(i, 1);
                    SerialPort1.Write(out_buff);
                    // Pauses at least 1 ms after each character unless the interval is 150 ms or
                    // less and fast sweep is checked. Example: at 100 ms with fast sweep on,
                    // "F001500000" goes out with no pauses; at 200 ms it always pauses, whatever
                    // the check box says.
                    if (step_time > 150)
                        System.Threading.Thread.Sleep(1);
                    else if (!CheckBox1.Checked)
                        System.Threading.Thread.Sleep(1);
                }
            }
        }

        /// <summary>
        /// Copies the new start value; it is read on the next Button1 press, or by the next tick
        /// during a sweep.
        /// </summary>
        private void NumericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            start_f = Conversions.ToDouble(NumericUpDown1.Value);
        }

        /// <summary>
        /// Copies the new stop value, which Timer1_Tick compares against on every tick.
        /// </summary>
        private void NumericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            stop_f = Conversions.ToDouble(NumericUpDown2.Value);
        }

        /// <summary>
        /// Copies the new step; a running sweep uses it from the next tick.
        /// </summary>
        private void NumericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            step_f = Conversions.ToDouble(NumericUpDown3.Value);
        }

        /// <summary>
        /// None of the three unit handlers test Checked, so each also runs when its button is
        /// unchecked. fact ends correct only if the newly checked button's event runs after its
        /// sibling's.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            fact = 1.0d;
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            fact = 1000.0d;
        }

        private void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            fact = 1000000.0d;
        }

        /// <summary>
        /// Static list of weak references to every constructed Form1, added by __ENCAddToList; weak
        /// references do not keep closed forms alive.
        /// </summary>
        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();

        /// <summary>
        /// Appends a weak reference to value, first removing dead entries when the list is full,
        /// under a lock on the list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            lock (__ENCList)
            {
                // Compacts only when the next Add would grow the list. Example: capacity 4 holding
                // 2 live and 2 dead entries is compacted to 2, trimmed to capacity 2, then grows
                // on the Add. On the first call, count and capacity are both 0, so the loop is
                // skipped and the Add proceeds.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    int index = 0;
                    int num = __ENCList.Count - 1;
                    for (int i = 0; i <= num; i++)
                    {
                        var wr = __ENCList[i];
                        if (wr.IsAlive)
                        {
                            if (i != index)
                                __ENCList[index] = wr;
                            index += 1;
                        }
                    }

                    // Drops the tail left over after live entries were shifted to the front;
                    // indexes from index onward hold stale copies or dead references.
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    // Trims spare capacity to the live count; if every entry was alive, capacity
                    // stays the same and the Add below grows it.
                    __ENCList.Capacity = __ENCList.Count;
                }

                __ENCList.Add(new System.WeakReference(value));
            }
        }
    }
}
