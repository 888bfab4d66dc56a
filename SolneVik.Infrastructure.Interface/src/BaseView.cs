/*
 * Serves as the base user control for views hosted in Composite UI workspaces, holding the view
 * id, key and application title that ProcessParameter fills in. It turns Enter and Escape into
 * clicks on its AcceptButton and CancelButton, and keeps a dirty flag that SetDirtyStatus can push
 * up to every enclosing BaseView. A window workspace drives the close sequence: OnClosing lets
 * handlers cancel, GetConfirmDialog asks the user when unsaved changes matter,
 * OnDirtyCheckDialogClosed turns that answer into stop or go, and OnClosed announces the close.
 * Dispose detaches the view from its WorkItem and from its containing workspace.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Services;
using NCS.IConnect.Helpers.WinForm;

namespace SolneVik.Infrastructure.Interface
{
    public class BaseView : UserControl, IBaseView
    {
        private string _viewId;
        private string _key;
        private AppTitleData _appTitleData;
        
        private int _progressCounter;
        private bool _isAsyncWorking;
        private bool _checkDirtyRequired;
        private IButtonControl _acceptButton;

        private IButtonControl _cancelButton;
        private bool _isDirty;
        private HelpProvider _helpProvider;
        private Guid _asyncID;
        private WorkItem _WorkItem;
        /// <summary>
        /// Starts as true; only SetClosingExtensible changes it.
        /// </summary>
        private bool _isClosingExtensible = true;
        private IContainer components = null;

        public BaseView()
        {
            InitializeComponent();
            //double buffering to prevent paint flashing
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _key = string.Empty;
            _appTitleData = new AppTitleData();
            
            // Each view starts with a fresh AsyncID, and WindowWorkspaceExtended replaces it again
            // when the view's window is allowed to close.
            AsyncID = Guid.NewGuid();

            // When DesignMode is true at this point the constructor returns early and FormHelper
            // stays null.
            if (DesignMode)
                return;

            FormHelper = new FormHelper();
        }

        /// <summary>
        /// For Derived Class to modify Form Properties after Showed up
        /// Typically for Detail screens to set Maximum and Minimum size
        /// </summary>
        /// <param name="form">Windows Form</param>
        public virtual void OnApplyWindowsProperties(Form form)
		{ }

        public Guid AsyncID
        {
            get { return _asyncID; }
            set { _asyncID = value; }
        }

		[ServiceDependency]
		[Browsable(false)]
		public WorkItem WorkItem
		{
			get { return _WorkItem; }
			set { _WorkItem = value; }
		}

		/// <summary>
		/// The workspace where this part resides.  This value will be set when the part is actually sited.
		/// </summary>
		[Browsable(false)]
		public IWorkspace Workspace
		{
			get 
			{
				// Resolves the workspace through the WorkItem's services, so reading this property
				// while WorkItem is null throws a NullReferenceException.
				IWorkspaceLocatorService workspaceLocatorService = WorkItem.Services.Get<IWorkspaceLocatorService>();
				return workspaceLocatorService.FindContainingWorkspace(this.WorkItem, this);
			}
		}

        [Browsable(false)]
        public FormHelper FormHelper { get; private set; }

        /// <summary>
        /// Accepts every parameter by default; derived views may override it.
        /// </summary>
        public virtual bool IsAuthorized(ViewParameter parameter)
        {
            return true;
        }

		/// <summary>
        /// 用于根据具体业务修改 Index View 应用Title
		/// </summary>
		/// <param name="parameter">视图参数。</param>
        public virtual void ProcessParameter(ViewParameter parameter)
        {
            // The parameter and its AppTitleData must not be null. The view id is always taken,
            // but the title is replaced only when FunctionName is non-empty, so a parameter with
            // an empty FunctionName keeps the previous title (initially a new AppTitleData).
            _viewId = parameter.ViewId;
            if (!string.IsNullOrEmpty(parameter.AppTitleData.FunctionName))
            {
                _appTitleData = parameter.AppTitleData;
            }
        }

		/// <summary>
        /// 参考 OnClosing 写法, 仅仅调用一次. 
		/// </summary>
		[Obsolete]
		public virtual void OnClosingExtension()
		{ }

		[Obsolete]
		public bool IsClosingExtensible
		{
			get { return _isClosingExtensible; }
		}

		/// <summary>
		/// 设置 IsClosingExtensible.
		/// </summary>
		[Obsolete]
		protected void SetClosingExtensible(bool isExtensible)
		{
			_isClosingExtensible = isExtensible;
		}

        #region IApplicationTitle Members

		/// <summary>
		/// Gets or sets the app id of current view.
		/// </summary>
		[Browsable(false)]
		public string ViewId
		{
			get
			{
				return _viewId;
			}
			protected set
			{
				_viewId = value;
			}
		}

		public string Key
		{
			get { return _key; }
			set { _key = value; }
		}

        public AppTitleData AppTitle
        {
            get { return _appTitleData; }
            set { _appTitleData = value; }
        }
        #endregion

        public int ProgressCounter
        {
            get
            {
                return _progressCounter;
            }
            set
            {
                _progressCounter = value;
            }
        }

        public bool IsAsyncWorking
        {
            get
            {
                return _isAsyncWorking;
            }
            set
            {
                _isAsyncWorking = value;
            }
        }

        #region IStatusSet Properties

        /// <summary>
        /// 检入此视图前提示是否保存资料，一般带更新动作应该设为 true.
        /// the view after check in, set it to true for all blocks that have change action.
        /// </summary>
        public bool CheckDirtyRequired
        {
            get
            {
                return _checkDirtyRequired;
            }
            set
            {
                _checkDirtyRequired = value;
            }
        }
        #endregion

        #region AcceptButton/CancelButton
        
        [DefaultValue(null)]
        public IButtonControl AcceptButton
        {
            get { return _acceptButton; }
            set { _acceptButton = value; }
        }

        [DefaultValue(null)]
        public IButtonControl CancelButton
        {
            get { return _cancelButton; }
            set { _cancelButton = value; }
        }

        /// <summary>
        /// Enter clicks AcceptButton only when no UltraGrid or UltraButton anywhere inside this
        /// view has focus, so those controls keep the key; Escape clicks CancelButton without that
        /// check. keyData includes modifier keys, so Shift+Enter or Ctrl+Escape do not match and go
        /// to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (AcceptButton != null && (keyData == Keys.Enter || keyData == Keys.Return))
            {
                if (CanPressEnter(this))
                {
                    AcceptButton.PerformClick();
                    return true;
                }
            }
            if (CancelButton != null && keyData == Keys.Escape)
            {
                CancelButton.PerformClick();
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// Walks the control tree depth-first and returns false at the first UltraGrid or
        /// UltraButton that is itself the focused control; Focused is true only for the control
        /// holding focus, not for its containers, hence the recursion into children.
        /// </summary>
        private static bool CanPressEnter(Control container)
        {
            foreach (Control control in container.Controls)
            {
                UltraGrid grid = control as UltraGrid;
                if (grid != null && control.Focused)
                    return false;
                UltraButton btn = control as UltraButton;
                if (btn != null && control.Focused)
                    return false;

                if (control.HasChildren)
                    if (!CanPressEnter(control))
                        return false;
            }
            return true;
        }
        #endregion

        public bool HasDirtyData()
        {
            return _isDirty;
        }

        /// <summary>
        /// Shortcut that always propagates the flag to enclosing views.
        /// </summary>
        public void SetDirtyStatus(bool isDirty)
        {
            SetDirtyStatus(isDirty, true);
        }

        /// <summary>
        /// With affectParent false only this view's flag changes, and no enclosing view is touched.
        /// </summary>
        public void SetDirtyStatus(bool isDirty, bool affectParent)
        {
            _isDirty = isDirty;
            if (affectParent)
                SetParentStatus(this, isDirty);
        }
    
        public BaseView ParentView
        {
            get
            {
                return FindBaseViewInParent(this);
            }
        }

        /// <summary>
        /// Climbs Parent links from current and returns the nearest ancestor that is a BaseView, or
        /// null at the top of the tree; current itself is never returned.
        /// </summary>
        private BaseView FindBaseViewInParent(Control current)
        {
            if (current == null || current.Parent == null)
                return null;

            if (current.Parent is BaseView)
                return (BaseView)current.Parent;
            else
            {
                return FindBaseViewInParent(current.Parent);
            }
        }
    
        /// <summary>
        /// Sets the flag on the nearest enclosing BaseView and continues above it. Because that
        /// parent's SetDirtyStatus also propagates, higher ancestors are set more than once with
        /// the same value: for C inside B inside A, marking C sets B, then A via B, then A again
        /// via this recursion. Passing false clears every enclosing view too.
        /// </summary>
        private void SetParentStatus(Control current, bool isDirty)
        {
            BaseView parent = FindBaseViewInParent(current);
            if (parent != null)
            {
                parent.SetDirtyStatus(isDirty);
                SetParentStatus(parent.Parent, isDirty);
            }
        }

        /// <summary>
        /// Prompts only when both CheckDirtyRequired and the dirty flag are true, and returns Yes
        /// or No from the box; in every other case it returns None without showing anything.
        /// </summary>
        public DialogResult GetConfirmDialog()
        {
            if (_checkDirtyRequired && _isDirty)
            {
                return MessageBox.Show("The changes you made have not been saved. Are you sure you want to close this screen?",
                   "Confirmation",
                   MessageBoxButtons.YesNo,
                   MessageBoxIcon.Warning);
            }
            else
            {
                return DialogResult.None;
            }
        }

		/// <summary>
		/// 此方法多余, 使用 OnDirtyCheckDialogClosed 返回值判断.
		/// </summary>
		[Obsolete]
		protected bool IsDirtyCheckPassed()
		{
			DialogResult dialogResult = GetConfirmDialog();
			// None counts as passed, since it means no prompt was needed.
			return (dialogResult == DialogResult.Yes || dialogResult == DialogResult.None);
		}
    
        protected event EventHandler<CancelEventArgs> Closing;
    
        /// <summary>
        /// Returns true when any Closing handler set Cancel, which the window workspace treats as a
        /// reason to keep the window open; with no handlers it returns false.
        /// </summary>
        public bool OnClosing()
        {
            CancelEventArgs args = new CancelEventArgs();
            if (Closing != null)
            Closing(this, args);
            return args.Cancel;
        }

        protected event EventHandler<EventArgs<DialogResult>> DirtyCheckDialogClosed;
        /// <summary>
        /// Handlers see the answer first; the method then returns true only for No, meaning closing
        /// must stop, while Yes and None both return false. Example: a dirty view with
        /// CheckDirtyRequired true shows the prompt, the user picks No, this returns true and the
        /// window close is cancelled.
        /// </summary>
        public bool OnDirtyCheckDialogClosed(DialogResult dialogResult)
        {
            if (DirtyCheckDialogClosed != null)
                DirtyCheckDialogClosed(this, new EventArgs<DialogResult>(dialogResult));

            return (dialogResult == DialogResult.No);
        }

        protected event EventHandler Closed;
        /// <summary>
        /// Raised after the closing checks have passed, before the workspace hides the view.
        /// </summary>
        public void OnClosed()
        {
            if (Closed != null)
                Closed(this, new EventArgs());
        }

        #region Override Dynamic Help to use Global HelpProvider
        [Browsable(false)]
        public HelpProvider HelpProvider
        {
            get
            {
                return _helpProvider;
            }
            set
            {
                _helpProvider = value;
            }
        }

        #endregion

		/// <summary>
		/// Only on an explicit dispose: removes the view from its WorkItem's smart parts, closes it
		/// in its containing workspace if that workspace still lists it, then disposes designer
		/// components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                // Remove Reference in WorkItem.SmartParts
                if (WorkItem != null && WorkItem.SmartParts.ContainsObject(this))
                {
                    WorkItem.SmartParts.Remove(this);
                }
               
                // WorkItem is tested first because the Workspace getter dereferences it.
                if (WorkItem != null && Workspace != null && Workspace.SmartParts.Contains(this))
                {
                    Workspace.Close(this);
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BaseView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Name = "BaseView";
			this.Size = new System.Drawing.Size(933, 646);
			this.ResumeLayout(false);
        }

		#endregion
	}
}
