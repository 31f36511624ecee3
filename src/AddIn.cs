/*
 * Adds a DXF import ribbon to SpaceClaim. GetCustomUI returns the ribbon layout read from the
 * embedded Ribbon.xml resource, and Initialize creates four commands: Import, Help, Register and
 * About. Each command gets a text, a hint, an image taken from the lazily created
 * DXFImport.Resources manager, and a pair of handlers. Every Updating handler keeps its command
 * enabled, and the Executing handlers open the import dialog, show help, prompt for a registration
 * key or show the version. Connect only reports success and Disconnect does nothing.
 */
using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using SpaceClaim.Api.V4;
using SpaceClaim.Api.V4.Extensibility;
using SpaceClaim.Api.V4.Geometry;

namespace OBDEDEX.DXFImport
{
    public partial class AddIn : AddInBase, IExtensibility, IRibbonExtensibility, ICommandExtensibility
    {
        public virtual bool Connect ()
        {
          return true;
        }

        public virtual void Disconnect ()
        {
        }

        public virtual string GetCustomUI ()
        {
            // The resource name must match the embedded manifest name exactly; if it is absent,
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            using (StreamReader streamReader = new StreamReader(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Ribbon.xml")))
            { 
              return streamReader.ReadToEnd(); 
            }
        }
          
        /// <summary>
        /// Each helper registers one independent command, so their order does not matter.
        /// </summary>
        public virtual void Initialize()
        {
            InitializeImport();
            InitializeHelp();
            InitializeRegister();
            InitializeAbout();
        }
          
        private void InitializeImport()
        {
            Command command = Command.Create("DXFImport.Import") ;
            command.Text = "Import";
            command.Hint = "Click to import an AutoCAD DXF file";
            command.Journal = false;
            // The cast assumes the entry is an Image; ResourceManager.GetObject returns null for a
            // missing name, which leaves the command without an icon.
            command.Image = (System.Drawing.Image) Resources.GetObject("Import");
            command.Updating += new EventHandler<EventArgs>(Import_Updating);
            command.Executing += new EventHandler<EventArgs>(Import_Executing);
        }
          
        private void InitializeHelp()
        {
            Command command = Command.Create("DXFImport.Help") ;
            command.Text = "Help";
            command.Hint = "Click to display the DXF Import for SpaceClaim help file";
            command.Journal = false;
            command.Image = (System.Drawing.Image) Resources.GetObject("Help");
            command.Updating += new EventHandler<EventArgs>(Help_Updating);
            command.Executing += new EventHandler<EventArgs>(Help_Executing);
        }
          
        private void InitializeRegister()
        {
            Command command = Command.Create("DXFImport.Register") ;
            command.Text = "Register";
            command.Hint = "Click to register your copy of DXF Import for SpaceClaim";
            command.Journal = false;
            command.Image = (System.Drawing.Image) Resources.GetObject("Register");
            command.Updating += new EventHandler<EventArgs>(Register_Updating);
            command.Executing += new EventHandler<EventArgs>(Register_Executing);
        }
          
        private void InitializeAbout()
        {
            Command command = Command.Create("DXFImport.About") ;
            command.Text = "About";
            command.Hint = "Click to display the DXF Import for SpaceClaim about box";
            command.Journal = false;
            command.Image = (System.Drawing.Image) Resources.GetObject("About");
            command.Updating += new EventHandler<EventArgs>(About_Updating);
            command.Executing += new EventHandler<EventArgs>(About_Executing);
        }
          
        /// <summary>
        /// Setting IsEnabled unconditionally keeps Import available in every state the host
        /// refreshes it in.
        /// </summary>
        public void Import_Updating(object sender, EventArgs e)
        {
          ((Command)sender).IsEnabled = true;
        }

        public void Import_Executing(object sender, EventArgs e)
        {
          Module1.ShowImportDialog();
        }
          
        public void Help_Updating(object sender, EventArgs e)
        {
          ((Command)sender).IsEnabled = true;
        }
          
        public void Help_Executing(object sender, EventArgs e)
        {
          Module1.ShowHelp();
        }
          
        public void Register_Updating(object sender, EventArgs e)
        {
          ((Command)sender).IsEnabled = true;
        }

        public void Register_Executing(object sender, EventArgs e)
        {
          // The key prompt is built in code from two controls: a text box docked at the top, and a
          // button docked at the bottom that closes the form with OK.
          Form form = new Form { Text = "Enter your registration key", Height = 90 };
          TextBox key = new TextBox { Dock = DockStyle.Top };
          form.AcceptButton = new Button { Text = "Register", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
          form.Controls.AddRange(new Control[] { key, (Button)form.AcceptButton });
          // The form is shown again while the user confirms with an empty key. Pressing Register
          // with an empty box shows the reminder and loops, while closing the window returns
          // Cancel and ends the loop.
          while (form.ShowDialog() == DialogResult.OK && key.Text == "")
            MessageBox.Show("Please enter your registration key.");
          // DialogResult keeps the last result, so only a non-empty key confirmed with OK reaches
          // the licence call, and the text it returns is shown.
          if (form.DialogResult == DialogResult.OK)
            MessageBox.Show(LicenceServer.Register(key.Text));
        }
          
        public void About_Updating(object sender, EventArgs e)
        {
          ((Command)sender).IsEnabled = true;
        }

        public void About_Executing(object sender, EventArgs e)
        {
          // The version is read from the executing assembly's metadata and printed in dotted
          // four-part form.
          MessageBox.Show("DXF Import for SpaceClaim\nVersion " + Assembly.GetExecutingAssembly().GetName().Version, "About DXF Import for SpaceClaim");
        }
          
        private static global::System.Resources.ResourceManager resourceManager;

        private static global::System.Resources.ResourceManager Resources
        {
            get
            {
                if ((resourceManager == null))
                {
                    // The base name must match the embedded .resources name, or the first lookup
                    // throws.
                    resourceManager = new global::System.Resources.ResourceManager("DXFImport.Resources", global::System.Reflection.Assembly.GetExecutingAssembly());
                }
                return resourceManager;
            }
        }
    }
}
