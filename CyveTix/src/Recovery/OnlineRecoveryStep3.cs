/*
 * Shows the last page of the online recovery wizard: a summary of what will be recovered and a
 * control for choosing where to put it. LoadValues copies the item list and total size from the
 * step 2 page, and each property setter rebuilds the summary through UpdateDetails, which the
 * ParentChanged handler also calls. AllowNext refuses to go on while no destination path is
 * chosen. FinishWizard asks the path control to save the path, then starts the recovery for the
 * account given through UserAccount. Step2 and UserAccount must be assigned before those calls.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

using NordaRix;
using SOSLibrary;
using SOSLibrary.Recovery;
using CyveTix.Properties;
using PrinoVik;
using LanriVo;
using System.Resources;

namespace CyveTix.Recovery
{
    public class OnlineRecoveryStep3 : BaseWizardStep, ISOSWizardStep, IFinishStep
	{
        #region UI vars
        /// <summary>
        /// It is protected so a subclass's InitializeComponent can restyle it, and the concrete
        /// control comes from OnlineWizardFactory rather than a direct constructor call.
        /// </summary>
        protected RecoverPath ucRecoverPath;
		protected InfoBox lblDetails;
        #endregion

        private IContainer components;
        /// <summary>
        /// It is null until RecoverList is set, and UpdateDetails then shows the count as "?".
        /// </summary>
        private StringCollection _recoverList;
        private long _recoverSize;
        /// <summary>
        /// It is kept only for FinishWizard, which passes it on when starting the recovery.
        /// </summary>
        private Account _account;
        /// <summary>
        /// It is the source of the list and size, and LoadValues and FinishWizard dereference it,
        /// so it must be set before either runs.
        /// </summary>
        private OnlineRecoveryStep2 _step2;

        #region public properties
        /// <summary>
        /// The property is write-only, and the account is also handed to the path control so both
        /// work with the same account.
        /// </summary>
        public Account UserAccount
        {
            set
            {
                this._account = value;
                ucRecoverPath.UserAccount = value;
            }
        }

        public StringCollection RecoverList
        {
            get { return _recoverList; }
            // The summary label is rebuilt on every assignment.
            set
            {
                this._recoverList = value;
                UpdateDetails();
            }
        }

        public long RecoverSize
        {
            get { return _recoverSize; }
            set
            {
                this._recoverSize = value;
                UpdateDetails();
            }
        }
        #endregion

        #region Constructor
        public OnlineRecoveryStep3()
        {
            // Inicialitza els components
			InitializeComponent();

            // Configura els estils del component d'usuari
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // SupportsTransparentBackColor must be set before this line, because WinForms throws
            // an ArgumentException when a transparent BackColor is set on a control without that
            // style. Alpha 0 makes the page fully transparent over its parent.
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
            
            // Crear events
            this.ParentChanged += new EventHandler(Step3_ParentChanged);
        }
        #endregion
		
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Metode necessari per al suport del dissenyador, no utilitzis l'editor de codi per modificar 
		/// aquest metode.
		/// </summary>
		private void InitializeComponent()
		{
            ResourceManager res_man = new System.Resources.ResourceManager(typeof(OnlineRecoveryStep3));
            this.ucRecoverPath = OnlineWizardFactory.Instance.CreateRecoverPath();
            this.lblDetails = new NordaRix.InfoBox();
            this.SuspendLayout();
            // 
            // ucRecoveryPath
            // 
            this.ucRecoverPath.AccessibleDescription = ((string)(res_man.GetObject("ucRecoverPath.AccessibleDescription")));
            this.ucRecoverPath.AccessibleName = ((string)(res_man.GetObject("ucRecoverPath.AccessibleName")));
            this.ucRecoverPath.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("ucRecoverPath.Anchor")));
            this.ucRecoverPath.AutoScroll = ((bool)(res_man.GetObject("ucRecoverPath.AutoScroll")));
            this.ucRecoverPath.AutoScrollMargin = ((System.Drawing.Size)(res_man.GetObject("ucRecoverPath.AutoScrollMargin")));
            this.ucRecoverPath.AutoScrollMinSize = ((System.Drawing.Size)(res_man.GetObject("ucRecoverPath.AutoScrollMinSize")));
            this.ucRecoverPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ucRecoverPath.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("ucRecoverPath.BackgroundImage")));
            this.ucRecoverPath.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("ucRecoverPath.Dock")));
            this.ucRecoverPath.Enabled = ((bool)(res_man.GetObject("ucRecoverPath.Enabled")));
            this.ucRecoverPath.Font = ((System.Drawing.Font)(res_man.GetObject("ucRecoverPath.Font")));
            this.ucRecoverPath.ForeColor = System.Drawing.Color.White;
            this.ucRecoverPath.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("ucRecoverPath.ImeMode")));
            this.ucRecoverPath.Location = ((System.Drawing.Point)(res_man.GetObject("ucRecoverPath.Location")));
            this.ucRecoverPath.Name = "ucRecoverPath";
            this.ucRecoverPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("ucRecoverPath.RightToLeft")));
            this.ucRecoverPath.Size = ((System.Drawing.Size)(res_man.GetObject("ucRecoverPath.Size")));
            this.ucRecoverPath.TabIndex = ((int)(res_man.GetObject("ucRecoverPath.TabIndex")));
            this.ucRecoverPath.Visible = ((bool)(res_man.GetObject("ucRecoverPath.Visible")));
            // 
            // lblDetails
            // 
            this.lblDetails.AccessibleDescription = ((string)(res_man.GetObject("lblDetails.AccessibleDescription")));
            this.lblDetails.AccessibleName = ((string)(res_man.GetObject("lblDetails.AccessibleName")));
            this.lblDetails.AllowBold = false;
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(res_man.GetObject("lblDetails.Anchor")));
            this.lblDetails.AutoScroll = ((bool)(res_man.GetObject("lblDetails.AutoScroll")));
            this.lblDetails.AutoScrollMargin = ((System.Drawing.Size)(res_man.GetObject("lblDetails.AutoScrollMargin")));
            this.lblDetails.AutoScrollMinSize = ((System.Drawing.Size)(res_man.GetObject("lblDetails.AutoScrollMinSize")));
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("lblDetails.BackgroundImage")));
            this.lblDetails.BorderColor = System.Drawing.Color.Black;
            this.lblDetails.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDetails.BorderThickness = 1;
            this.lblDetails.Dock = ((System.Windows.Forms.DockStyle)(res_man.GetObject("lblDetails.Dock")));
            this.lblDetails.Enabled = ((bool)(res_man.GetObject("lblDetails.Enabled")));
            this.lblDetails.Font = ((System.Drawing.Font)(res_man.GetObject("lblDetails.Font")));
            this.lblDetails.ForeColor = System.Drawing.Color.White;
            this.lblDetails.ImageMarginLeft = 5;
            this.lblDetails.ImageMarginTop = 5;
            this.lblDetails.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("lblDetails.ImeMode")));
            this.lblDetails.InfoImage = null;
            this.lblDetails.Location = ((System.Drawing.Point)(res_man.GetObject("lblDetails.Location")));
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("lblDetails.RightToLeft")));
            this.lblDetails.Rtf = "";
            this.lblDetails.Size = ((System.Drawing.Size)(res_man.GetObject("lblDetails.Size")));
            this.lblDetails.TabIndex = ((int)(res_man.GetObject("lblDetails.TabIndex")));
            this.lblDetails.TextMarginBottom = 5;
            this.lblDetails.TextMarginLeft = 5;
            this.lblDetails.TextMarginRigth = 5;
            this.lblDetails.TextMarginTop = 5;
            this.lblDetails.Visible = ((bool)(res_man.GetObject("lblDetails.Visible")));
            // 
            // OnlineRecoveryStep3
            // 
            this.AccessibleDescription = ((string)(res_man.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(res_man.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(res_man.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(res_man.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(res_man.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblDetails);
            this.Controls.Add(this.ucRecoverPath);
            this.Enabled = ((bool)(res_man.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(res_man.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(res_man.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(res_man.GetObject("$this.Location")));
            this.Name = "OnlineRecoveryStep3";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(res_man.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(res_man.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
		#endregion

        #region Public properites
        /// <summary>
        /// Control per seleccionar la ubicació de la recuperació
        /// </summary>
        public RecoverPath ucRecoveryPath
        {
            // It returns the same control as the ucRecoverPath field under a second name, and
            // AllowNext reads the path through this property.
            get { return ucRecoverPath; }
        }

        public OnlineRecoveryStep2 Step2
        {
            get { return _step2; }
            set { _step2 = value; }
        }
		#endregion

        #region Public virtual Properties
        public virtual string Title
        {
            get { return CyveTix.Properties.VALSAFENResources.OnlineRecoveryStep3_Title; }
        }

        public virtual string Desc
        {
            // The resource text contains the literal "VALSAFEN", which is swapped for the
            // configured application name.
            get { return CyveTix.Properties.VALSAFENResources.OnlineRecoveryStep3_Detaits.Replace("VALSAFEN", AppSettings.ApplicationName); }
        }
        #endregion

        #region Events Handlers
        /// <summary>
        /// Quan canvia el pare del control, actualitza els detalls
        /// </summary>
        private void Step3_ParentChanged(object sender, EventArgs e)
        {
            // Attaching the page to a parent refreshes the summary even before LoadValues, so it
            // shows "?" for the count while no list has been set.
            UpdateDetails();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Actualitzar el detalls dels elements que es vol recuperar
        /// </summary>
        public void UpdateDetails()
        {
            // The summary is built from the current fields. For example, a list of 3 paths gives
            // the count "3", and FileInfoService.SizeOfFile formats the size with the GB unit. The
            // two strings replace {0} and {1} in the RTF resource.
            string count;

            // calcular el nombre de fitxers que es volen recuperar
            if (_recoverList == null)
            {
                count = "?";
            }
            else
            {
                count = _recoverList.Count.ToString();
            }

            // variables que s'utilitzen per mostrar l'espai de recuperació
            long recoverSize = _recoverSize;
            string backupSize;

            // Guardar l'espai en format llegible
            backupSize = FileInfoService.SizeOfFile(recoverSize,FileInfoService.DescSize.GB);     

            // generar el text per mostrar l'etiqueta de recuperació
            string descTreeNode = CyveTix.Properties.Resources.OnlineRecoveryStep3_Summary.Replace("{0}", backupSize).Replace("{1}", count);
            
            // Actualitzar l'etiqueta de text 
            if (lblDetails.Rtf != descTreeNode)
            {
                // actualitzar l'etiqueta de text amb el resum de la recuperació
                lblDetails.Rtf = descTreeNode;   
            }
        }

        #endregion

        /// <summary>
        /// A warning box stops the wizard from advancing while the path control holds an empty
        /// path, and the page stays open for another try.
        /// </summary>
        public override bool AllowNext()
        {
            //
            //  Comprovar que seleccioni un directori vàlid
            //
            if (ucRecoveryPath.RecoveryPath.Length == 0)
            {
                SOSMessageBox.Show(this, Resources.MB_OnlineRecovery_PleaseSelectLocation, AppSettings.ApplicationCaption,  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        public override bool LoadValues()
        {
            // Mostrar les dades que s'inclouran en la recuperació
            RecoverList = _step2.RecoverList;
            // Assigning through the properties rather than the fields runs UpdateDetails twice.
            // The first pass shows the new count with the old size, and the second shows both new
            // values.
            RecoverSize = _step2.RecoverSize;

            return true;            
        }

        /// <summary>
        /// Metode que es disparara al finalitzar l'asistent, s'encarregarà de guardar el path per la
        /// proxima recuperació i al final ja arrancarà la recuperació.
        /// </summary>
        public FinishResult FinishWizard()
        {
            // guardar el path de recuperació
            ucRecoverPath.TrySave();

            // iniciar la recuperació d'arxius i carpetes
            RecoverStarter.RecoverFiles(_account, _step2.RecoverList, ucRecoverPath.RecoveryPath,ucRecoverPath.OriginalPathInclude);
            
            // tornar a la pàgina principal
            return FinishResult.GoToHomePage;
        }

        #region ForeColor
        /// <summary>
        /// Color del text
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            // The setter pushes the colour to both child controls, so one assignment restyles the
            // whole page, while the getter returns only this control's own value.
            set
            {
                base.ForeColor = value;
                lblDetails.ForeColor = value;
                this.ucRecoverPath.ForeColor = value;
            }
        }
        #endregion

    }
}
