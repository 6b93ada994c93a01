namespace WinClient
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Reflection;
	using System.Resources;
	using System.Windows.Forms;
	using App.Strings;

	class AboutBox1 : Form {
		IContainer components;

		TableLayoutPanel tableLayoutPanel;

		PictureBox logoPictureBox;

		Label labelProductName;

		Label labelVersion;

		Label labelCopyright;

		Label labelCompanyName;

		Button okButton;

		TextBox textBoxDescription;

		Label labelSerialNumber;

		Label labelSerialNumberText;

		Label labelVersionText;

		Label labelProductNameText;

		Label labelCompanyNameText;

		Label labelCopyrightText;

		/// <summary>
		/// Releases the designer container's components before the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a grid: the logo sits in column 0 spanning all seven rows, captions are in column
		/// 1 and values in column 2. The read-only description spans columns 1 and 2 in row 5, and
		/// the OK button sits in row 6. Labels get a maximum height of 17 pixels and no width
		/// limit, since 0 means unconstrained.
		/// </summary>
		void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutBox1));
			tableLayoutPanel = new TableLayoutPanel();
			labelCompanyNameText = new Label();
			labelCopyrightText = new Label();
			labelSerialNumberText = new Label();
			labelVersionText = new Label();
			labelProductNameText = new Label();
			labelSerialNumber = new Label();
			logoPictureBox = new PictureBox();
			labelProductName = new Label();
			labelVersion = new Label();
			labelCopyright = new Label();
			labelCompanyName = new Label();
			textBoxDescription = new TextBox();
			okButton = new Button();
			tableLayoutPanel.SuspendLayout();
			((ISupportInitialize)(logoPictureBox)).BeginInit();
			SuspendLayout();
			resources.ApplyResources(tableLayoutPanel, StringCatalog.ReadText9762());
			tableLayoutPanel.Controls.Add(labelCompanyNameText, 2, 4);
			tableLayoutPanel.Controls.Add(labelCopyrightText, 2, 3);
			tableLayoutPanel.Controls.Add(labelSerialNumberText, 2, 2);
			tableLayoutPanel.Controls.Add(labelVersionText, 2, 1);
			tableLayoutPanel.Controls.Add(labelProductNameText, 2, 0);
			tableLayoutPanel.Controls.Add(labelSerialNumber, 1, 2);
			tableLayoutPanel.Controls.Add(logoPictureBox, 0, 0);
			tableLayoutPanel.Controls.Add(labelProductName, 1, 0);
			tableLayoutPanel.Controls.Add(labelVersion, 1, 1);
			tableLayoutPanel.Controls.Add(labelCopyright, 1, 3);
			tableLayoutPanel.Controls.Add(labelCompanyName, 1, 4);
			tableLayoutPanel.Controls.Add(textBoxDescription, 1, 5);
			tableLayoutPanel.Controls.Add(okButton, 2, 6);
			tableLayoutPanel.Name = StringCatalog.ReadText9762();
			// 
			// labelCompanyNameText
			// 
			resources.ApplyResources(labelCompanyNameText, StringCatalog.ReadText2122());
			labelCompanyNameText.MaximumSize = new Size(0, 17);
			labelCompanyNameText.Name = StringCatalog.ReadText2122();
			// 
			// labelCopyrightText
			// 
			resources.ApplyResources(labelCopyrightText, StringCatalog.ReadText8614());
			labelCopyrightText.MaximumSize = new Size(0, 17);
			labelCopyrightText.Name = StringCatalog.ReadText8614();
			// 
			// labelSerialNumberText
			// 
			resources.ApplyResources(labelSerialNumberText, StringCatalog.ReadText1178());
			labelSerialNumberText.MaximumSize = new Size(0, 17);
			labelSerialNumberText.Name = StringCatalog.ReadText1178();
			// 
			// labelVersionText
			// 
			resources.ApplyResources(labelVersionText, StringCatalog.ReadText4462());
			labelVersionText.MaximumSize = new Size(0, 17);
			labelVersionText.Name = StringCatalog.ReadText4462();
			// 
			// labelProductNameText
			// 
			resources.ApplyResources(labelProductNameText, StringCatalog.ReadText10580());
			labelProductNameText.MaximumSize = new Size(0, 17);
			labelProductNameText.Name = StringCatalog.ReadText10580();
			// 
			// labelSerialNumber
			// 
			resources.ApplyResources(labelSerialNumber, StringCatalog.ReadText13368());
			labelSerialNumber.MaximumSize = new Size(0, 17);
			labelSerialNumber.Name = StringCatalog.ReadText13368();
			// 
			// logoPictureBox
			// 
			logoPictureBox.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(logoPictureBox, StringCatalog.ReadText6402());
			logoPictureBox.ErrorImage = null;
			logoPictureBox.Name = StringCatalog.ReadText6402();
			tableLayoutPanel.SetRowSpan(logoPictureBox, 7);
			logoPictureBox.TabStop = false;
			// 
			// labelProductName
			// 
			resources.ApplyResources(labelProductName, StringCatalog.ReadText9204());
			labelProductName.MaximumSize = new Size(0, 17);
			labelProductName.Name = StringCatalog.ReadText9204();
			// 
			// labelVersion
			// 
			resources.ApplyResources(labelVersion, StringCatalog.ReadText8680());
			labelVersion.MaximumSize = new Size(0, 17);
			labelVersion.Name = StringCatalog.ReadText8680();
			// 
			// labelCopyright
			// 
			resources.ApplyResources(labelCopyright, StringCatalog.ReadText11812());
			labelCopyright.MaximumSize = new Size(0, 17);
			labelCopyright.Name = StringCatalog.ReadText11812();
			// 
			// labelCompanyName
			// 
			resources.ApplyResources(labelCompanyName, StringCatalog.ReadText11530());
			labelCompanyName.MaximumSize = new Size(0, 17);
			labelCompanyName.Name = StringCatalog.ReadText11530();
			// 
			// textBoxDescription
			// 
			textBoxDescription.BackColor = SystemColors.Control;
			tableLayoutPanel.SetColumnSpan(textBoxDescription, 2);
			resources.ApplyResources(textBoxDescription, StringCatalog.ReadText7626());
			textBoxDescription.Name = StringCatalog.ReadText7626();
			textBoxDescription.ReadOnly = true;
			textBoxDescription.TabStop = false;
			// 
			// okButton
			// 
			resources.ApplyResources(okButton, StringCatalog.ReadText3640());
			okButton.DialogResult = DialogResult.Cancel;
			okButton.Name = StringCatalog.ReadText3640();
			okButton.Click += new EventHandler(okButton_Click);
			// 
			// AboutBox1
			// 
			resources.ApplyResources(this, StringCatalog.ReadText10370());
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			Controls.Add(tableLayoutPanel);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = StringCatalog.ReadText3294();
			ShowIcon = false;
			ShowInTaskbar = false;
			TopMost = true;
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			((ISupportInitialize)(logoPictureBox)).EndInit();
			ResumeLayout(false);
		}

		public AboutBox1() {
			this.InitializeComponent();
			ResourceManager resourceManager = new ResourceManager(StringCatalog.ReadText4372(), Assembly.GetExecutingAssembly());
			string aboutMessage = resourceManager.GetString(StringCatalog.ReadText3458());
			string aboutText = resourceManager.GetString(StringCatalog.ReadText3522());
			string versionText = resourceManager.GetString(StringCatalog.ReadText11202());
			// Appends a catalog text to the resource string and passes the result to string.Format
			// with AssemblyTitle as argument; labelVersionText below is built the same way with
			// AssemblyVersion.
			Text = string.Format(aboutText + StringCatalog.ReadText10036(), AssemblyTitle);
			labelProductNameText.Text = AssemblyProduct;
			labelVersionText.Text = string.Format(versionText + StringCatalog.ReadText10036(), AssemblyVersion);
			labelCopyrightText.Text = AssemblyCopyright;
			labelCompanyNameText.Text = AssemblyCompany;
			// Takes the first character of the executable path as the drive letter, for example C
			// for a program started from drive C, and shows what MachineIdentity.FromDrive returns
			// for it.
			labelSerialNumberText.Text = MachineIdentity.FromDrive(System.Windows.Forms.Application.ExecutablePath.Substring(0, 1), true);
			this.textBoxDescription.Text = aboutMessage;
		}

		public string AssemblyTitle {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
				if (attributes.Length > 0) {
					AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
					// A title equal to the catalog fallback text counts as missing, so the file
					// name is used instead; for example, a CodeBase ending in /Client.exe yields
					// Client.
					if (titleAttribute.Title != StringCatalog.ReadText66062()) {
						return titleAttribute.Title;
					}
				}
				return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
			}
		}

		public string AssemblyVersion {
			get {
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		public string AssemblyDescription {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
				if (attributes.Length == 0) {
					return StringCatalog.ReadText66062();
				}
				return ((AssemblyDescriptionAttribute)(attributes[0])).Description;
			}
		}

		public string AssemblyProduct {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length == 0) {
					return StringCatalog.ReadText66062();
				}
				return ((AssemblyProductAttribute)(attributes[0])).Product;
			}
		}

		public string AssemblyCopyright {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length == 0) {
					return StringCatalog.ReadText66062();
				}
				return ((AssemblyCopyrightAttribute)(attributes[0])).Copyright;
			}
		}

		public string AssemblyCompany {
			get {
				object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
				if (attributes.Length == 0) {
					return StringCatalog.ReadText66062();
				}
				return ((AssemblyCompanyAttribute)(attributes[0])).Company;
			}
		}

		/// <summary>
		/// okButton also carries DialogResult.Cancel, so a caller that showed the dialog modally
		/// sees Cancel after this Close.
		/// </summary>
		void okButton_Click(object sender, EventArgs e) {
			Close();
		}
	}
}
