namespace InstallerDLL {
    public partial class InstallerClass : global::System.Configuration.Install.Installer {

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components;

		#region "	methods	"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {

            if( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );

        }

		#endregion

        #region	"	methods	"
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {

            components = new global::System.ComponentModel.Container();

        }
		#endregion

        #endregion
    }
}
