/*
 * A window that shows a sample set of controls from the Org.MimeRex GUI library inside one dialog
 * panel filling the form: text and rich text boxes, a check box, radio buttons, list, checked list
 * and combo boxes, a list view, a tree view and an inner panel. Main runs the form, whose
 * constructor builds every control through InitializeComponent. The check box turns the text box
 * on and off.
 */
namespace Addins.NSISWizard
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Org.MimeRex.SoftwareStudio.GUI.Forms;

    public class Wizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// These fields stay null until InitializeComponent creates and places the controls.
        /// </summary>
        private Org.MimeRex.SoftwareStudio.GUI.Forms.DialogPanel panel1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.TextBox textBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.CheckBox checkBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox groupBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton radioButton1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton radioButton2;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton radioButton3;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton radioButton4;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.ListBox listBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.CheckedListBox checkedListBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox comboBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.RichTextBox richTextBox1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox groupBox2;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox groupBox3;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.ListView listView1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.ColumnHeader columnHeader1;
        private Org.MimeRex.SoftwareStudio.GUI.Forms.TreeView treeView1;
		private Org.MimeRex.SoftwareStudio.GUI.Forms.Panel panel2;
		/// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public Wizard()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			// This must come after InitializeComponent, because panel2 does not exist before that
			// call.
			panel2.Text = "Panel";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Contained components are released only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Wizard));
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("testItem1");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("testItem2");
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("testItem3");
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("testItem4");
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("testItem5");
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("testItem6");
			panel1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.DialogPanel();
			panel2 = new Org.MimeRex.SoftwareStudio.GUI.Forms.Panel();
			groupBox3 = new Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox();
			treeView1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.TreeView();
			listView1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.ListView();
			columnHeader1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.ColumnHeader();
			groupBox2 = new Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox();
			listBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.ListBox();
			checkedListBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.CheckedListBox();
			richTextBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.RichTextBox();
			comboBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.ComboBox();
			groupBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.GroupBox();
			radioButton4 = new Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton();
			radioButton3 = new Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton();
			radioButton2 = new Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton();
			radioButton1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.RadioButton();
			checkBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.CheckBox();
			textBox1 = new Org.MimeRex.SoftwareStudio.GUI.Forms.TextBox();
			panel1.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel1.Controls.Add(panel2);
			panel1.Controls.Add(groupBox3);
			panel1.Controls.Add(groupBox2);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(checkBox1);
			panel1.Controls.Add(textBox1);
			panel1.Cursor = System.Windows.Forms.Cursors.Default;
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.OkText = "&Ok";
			panel1.Size = new System.Drawing.Size(568, 598);
			panel1.SubTitle = "rfes";
			panel1.SubTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panel1.TabIndex = 0;
			panel1.Title = "fdssdf";
			panel1.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			panel1.TitleImage = ((System.Drawing.Image)(resources.GetObject("panel1.TitleImage")));
			// 
			// panel2
			// 
			panel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
			panel2.Location = new System.Drawing.Point(16, 352);
			panel2.Name = "panel2";
			panel2.Size = new System.Drawing.Size(200, 184);
			panel2.TabIndex = 12;
			// 
			// groupBox3
			// 
			groupBox3.Controls.Add(treeView1);
			groupBox3.Controls.Add(listView1);
			groupBox3.Location = new System.Drawing.Point(352, 104);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(200, 240);
			groupBox3.TabIndex = 11;
			groupBox3.TabStop = false;
			groupBox3.Text = "Test Group 3";
			// 
			// treeView1
			// 
			treeView1.ImageIndex = -1;
			treeView1.Location = new System.Drawing.Point(8, 96);
			treeView1.Name = "treeView1";
			treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
				new System.Windows.Forms.TreeNode("Node0"),
				new System.Windows.Forms.TreeNode("Node1", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node2", new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("Node3")}),
					new System.Windows.Forms.TreeNode("Node5", new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("Node6")})}),
				new System.Windows.Forms.TreeNode("Node4"),
				new System.Windows.Forms.TreeNode("Node7", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node8", new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("Node9", new System.Windows.Forms.TreeNode[] {
							new System.Windows.Forms.TreeNode("Node10"),
							new System.Windows.Forms.TreeNode("Node12")}),
						new System.Windows.Forms.TreeNode("Node11")}),
					new System.Windows.Forms.TreeNode("Node13")}),
				new System.Windows.Forms.TreeNode("Node14"),
				new System.Windows.Forms.TreeNode("Node15"),
				new System.Windows.Forms.TreeNode("Node16", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node17"),
					new System.Windows.Forms.TreeNode("Node18"),
					new System.Windows.Forms.TreeNode("Node19"),
					new System.Windows.Forms.TreeNode("Node20", new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("Node22")}),
					new System.Windows.Forms.TreeNode("Node21")}),
				new System.Windows.Forms.TreeNode("Node23"),
				new System.Windows.Forms.TreeNode("Node24"),
				new System.Windows.Forms.TreeNode("Node25", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node26", new System.Windows.Forms.TreeNode[] {
						new System.Windows.Forms.TreeNode("Node27")})}),
				new System.Windows.Forms.TreeNode("Node28", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node29")}),
				new System.Windows.Forms.TreeNode("Node30", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node31")}),
				new System.Windows.Forms.TreeNode("Node32", new System.Windows.Forms.TreeNode[] {
					new System.Windows.Forms.TreeNode("Node33")})});
			treeView1.SelectedImageIndex = -1;
			treeView1.Size = new System.Drawing.Size(184, 136);
			treeView1.TabIndex = 1;
			// 
			// listView1
			// 
			listView1.CheckBoxes = true;
			listView1.Columns.AddRange(new Org.MimeRex.SoftwareStudio.GUI.Forms.ColumnHeader[] {
																				columnHeader1});
			listViewItem1.StateImageIndex = 0;
			listViewItem2.StateImageIndex = 0;
			listViewItem3.StateImageIndex = 0;
			listViewItem4.StateImageIndex = 0;
			listViewItem5.StateImageIndex = 0;
			listViewItem6.StateImageIndex = 0;
			listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																				 listViewItem1,
																				 listViewItem2,
																				 listViewItem3,
																				 listViewItem4,
																				 listViewItem5,
																				 listViewItem6});
			listView1.Location = new System.Drawing.Point(8, 16);
			listView1.Name = "listView1";
			listView1.Size = new System.Drawing.Size(184, 72);
			listView1.TabIndex = 0;
			listView1.View = System.Windows.Forms.View.List;
			// 
			// columnHeader1
			// 
			columnHeader1.Width = 88;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(listBox1);
			groupBox2.Controls.Add(checkedListBox1);
			groupBox2.Controls.Add(richTextBox1);
			groupBox2.Controls.Add(comboBox1);
			groupBox2.Location = new System.Drawing.Point(8, 208);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(328, 136);
			groupBox2.TabIndex = 10;
			groupBox2.TabStop = false;
			groupBox2.Text = "Test Group 2";
			// 
			// listBox1
			// 
			listBox1.Items.AddRange(new object[] {
													 "testItem1",
													 "testItem2",
													 "testItem3",
													 "testItem4",
													 "testItem5",
													 "testItem6",
													 "testItem7",
													 "testItem8",
													 "testItem9",
													 "testItem10",
													 "testItem11",
													 "testItem12",
													 "testItem13",
													 "testItem14",
													 "testItem15",
													 "testItem16",
													 "testItem17"});
			listBox1.Location = new System.Drawing.Point(8, 16);
			listBox1.Name = "listBox1";
			listBox1.Size = new System.Drawing.Size(88, 108);
			listBox1.TabIndex = 6;
			// 
			// checkedListBox1
			// 
			checkedListBox1.Items.AddRange(new object[] {
															"testItem1",
															"testItem2",
															"testItem3",
															"testItem4",
															"testItem5",
															"testItem6",
															"testItem7",
															"testItem8",
															"testItem9",
															"testItem10"});
			checkedListBox1.Location = new System.Drawing.Point(104, 16);
			checkedListBox1.Name = "checkedListBox1";
			checkedListBox1.Size = new System.Drawing.Size(88, 109);
			checkedListBox1.TabIndex = 7;
			// 
			// richTextBox1
			// 
			richTextBox1.Location = new System.Drawing.Point(200, 40);
			richTextBox1.Name = "richTextBox1";
			richTextBox1.Size = new System.Drawing.Size(120, 80);
			richTextBox1.TabIndex = 9;
			richTextBox1.Text = "richTextBox1";
			// 
			// comboBox1
			// 
			comboBox1.Items.AddRange(new object[] {
													  "testItem1",
													  "testItem2",
													  "testItem3",
													  "testItem4",
													  "testItem5",
													  "testItem6",
													  "testItem7",
													  "testItem8",
													  "testItem9",
													  "testItem10"});
			comboBox1.Location = new System.Drawing.Point(200, 16);
			comboBox1.Name = "comboBox1";
			comboBox1.Size = new System.Drawing.Size(121, 21);
			comboBox1.TabIndex = 8;
			comboBox1.Text = "comboBox1";
			// 
			// groupBox1
			// 
			groupBox1.BackColor = System.Drawing.SystemColors.Control;
			groupBox1.Controls.Add(radioButton4);
			groupBox1.Controls.Add(radioButton3);
			groupBox1.Controls.Add(radioButton2);
			groupBox1.Controls.Add(radioButton1);
			groupBox1.Location = new System.Drawing.Point(8, 96);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(328, 96);
			groupBox1.TabIndex = 5;
			groupBox1.TabStop = false;
			groupBox1.Text = "Test Group 1";
			// 
			// radioButton4
			// 
			radioButton4.Enabled = false;
			radioButton4.Location = new System.Drawing.Point(160, 56);
			radioButton4.Name = "radioButton4";
			radioButton4.Size = new System.Drawing.Size(144, 24);
			radioButton4.TabIndex = 3;
			radioButton4.Text = "Disabled radioButton";
			// 
			// radioButton3
			// 
			radioButton3.Location = new System.Drawing.Point(160, 24);
			radioButton3.Name = "radioButton3";
			radioButton3.Size = new System.Drawing.Size(144, 24);
			radioButton3.TabIndex = 2;
			radioButton3.Text = "radioButton3";
			// 
			// radioButton2
			// 
			radioButton2.Location = new System.Drawing.Point(16, 56);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(128, 24);
			radioButton2.TabIndex = 1;
			radioButton2.Text = "radioButton2";
			// 
			// radioButton1
			// 
			radioButton1.Checked = true;
			radioButton1.Location = new System.Drawing.Point(16, 24);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(128, 24);
			radioButton1.TabIndex = 0;
			radioButton1.TabStop = true;
			radioButton1.Text = "radioButton1";
			// 
			// checkBox1
			// 
			checkBox1.Checked = true;
			checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
			checkBox1.Location = new System.Drawing.Point(144, 64);
			checkBox1.Name = "checkBox1";
			checkBox1.TabIndex = 3;
			checkBox1.Text = "Text Box Enable";
			checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			// 
			// textBox1
			// 
			textBox1.Location = new System.Drawing.Point(8, 64);
			textBox1.Name = "textBox1";
			textBox1.Size = new System.Drawing.Size(128, 20);
			textBox1.TabIndex = 2;
			textBox1.Text = "textBox1";
			// 
			// Wizard
			// 
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			ClientSize = new System.Drawing.Size(568, 598);
			Controls.Add(panel1);
			Name = "Wizard";
			Text = "Test Form";
			panel1.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs the UI thread in a single-threaded apartment.
		/// </summary>
		[STAThread]
        static void Main() 
        {
            // Blocks, running the message loop until this form closes.
            System.Windows.Forms.Application.Run(new Wizard());
        }
        
        private void dialogPanel1_Click(object sender, System.EventArgs e)
        {

        }

        private void button2_Click(object sender, System.EventArgs e)
        {
            // Ends the application's message loops and closes its windows.
            Application.Exit();
        }

        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // checkBox1 starts checked, so textBox1 starts enabled and follows every later toggle.
            textBox1.Enabled = checkBox1.Checked;
        }
    }
}
