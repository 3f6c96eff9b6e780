/*
 * Hosts a WPF banner editor view inside this WinForms control through an ElementHost that fills
 * it, and passes Open and Save on to that view. The constructor requests a process DPI awareness
 * setting before it builds any child controls. Once the control has loaded, the parent form's
 * Deactivate and Activated events go to the view's FixFocus, which can lay a screenshot over
 * selected text while the form is inactive and shows the live editor again when the form returns.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms.Integration;

namespace BannerDesigner.Core.Views
{
    public partial class BannerDesignerControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private ElementHost _hostElement;
        private BannerDesignerView _view;

        public BannerDesignerView View
        {
            get { return _view; }
        }

        public BannerDesignerControl()
        {
            // fix DPI issue
            try
            {
                // This is a process-wide setting made before this control creates its host.
                // Without shcore.dll the call throws, and only a trace line is written.
                SetProcessDpiAwareness( _Process_DPI_Awareness.Process_DPI_Unaware );
            }
            catch ( Exception )
            {
                Trace.WriteLine( "Fail to SetProcessDpiAwareness" );
            }

            InitializeComponent();
        }

        protected override void OnLoad( EventArgs e )
        {
            base.OnLoad( e );

            // Assumes the control sits on a Form by the time it loads, since ParentForm is used
            // without a null check.
            this.ParentForm.Deactivate += OnFormDeactivated;
            this.ParentForm.Activated += OnFormActivated;
        }

        void OnFormActivated( object sender, EventArgs e )
        {
            // Passing false hides the screenshot overlay directly and then focuses the editor.
            _view.FixFocus( false );
        }

        void OnFormDeactivated( object sender, EventArgs e )
        {
            _view.FixFocus( true );
        }

        public void Open( string filePath )
        {
            View.Open( filePath );
        }

        public void Save( string filePath )
        {
            View.Save( filePath );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Makes the view the ElementHost's child; ResumeLayout(false) does not force an immediate
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this._hostElement = new System.Windows.Forms.Integration.ElementHost();
            this._view = new BannerDesignerView();
            this.SuspendLayout();
            // 
            // _hostElement
            // 
            this._hostElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this._hostElement.Location = new System.Drawing.Point( 0, 0 );
            this._hostElement.Name = "_hostElement";
            this._hostElement.Size = new System.Drawing.Size( 800, 600 );
            this._hostElement.TabIndex = 0;
            this._hostElement.Child = this._view;
            // 
            // BannerDesignerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this._hostElement );
            this.Name = "BannerDesignerControl";
            this.Size = new System.Drawing.Size( 800, 600 );
            this.ResumeLayout( false );
        }
    }
}
