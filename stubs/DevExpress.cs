// Stand-in for DevExpress WinForms, which no package registry here serves: only the members that
// Program, MainForm and MainForm.Designer call, in the namespaces they use, built on System.Windows.Forms.
namespace DevExpress.Utils
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;

	using DevExpress.Utils.Svg;
	using DevExpress.XtraEditors;

	public enum DefaultBoolean { True, Default }

	public enum Locations { Left, Top }

	public class AppearanceObject
	{
		private readonly Control owner;
		private Font font;

		public AppearanceObject(Control owner)
		{
			this.owner = owner;
			this.Options = new AppearanceOptions(this);
		}

		/// <summary>
		/// Only stored and never read here, whereas in DevExpress it sets the default font of all
		/// its controls.
		/// </summary>
		public static Font DefaultFont { get; set; }

		public AppearanceOptions Options { get; }

		public Font Font
		{
			get => this.font;
			set { this.font = value; this.Apply(); }
		}

		internal void Apply()
		{
			if (this.Options.UseFont && this.font != null)
			{
				this.owner.Font = this.font;
			}
		}
	}

	public class AppearanceOptions
	{
		private readonly AppearanceObject appearance;
		private bool useFont;

		public AppearanceOptions(AppearanceObject appearance)
		{
			this.appearance = appearance;
		}

		public bool UseFont
		{
			get => this.useFont;
			set { this.useFont = value; this.appearance.Apply(); }
		}
	}

	public class ImageOptions
	{
		public ImageLocation Location { get; set; }
		public SvgImage SvgImage { get; set; }
		public Size SvgImageSize { get; set; }
		public Image Image { get; set; }
	}

	public class BaseToolTipItem
	{
		public string Text { get; set; }
	}

	public class ToolTipTitleItem : BaseToolTipItem
	{
		public ImageOptions ImageOptions { get; } = new ImageOptions();
	}

	public class ToolTipItem : BaseToolTipItem
	{
		public int LeftIndent { get; set; }
	}

	public class SuperToolTip
	{
		public DefaultBoolean AllowHtmlText { get; set; }
		public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
	}

	public class ToolTipControlInfo
	{
		public ToolTipControlInfo(SuperToolTip superTip)
		{
			this.SuperTip = superTip;
		}

		public SuperToolTip SuperTip { get; }
	}

	public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
	{
		public ToolTipControlInfo Info { get; set; }
	}

	public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

	/// <summary>Shows a control's SuperTip on hover, unless a GetActiveObjectInfo handler takes its Info away.</summary>
	public class ToolTipController : ToolTip
	{
		[ThreadStatic]
		private static ToolTipController defaultController;

		/// <summary>The UI thread's own controller, as its tip window belongs to that thread.</summary>
		public static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());

		public bool AllowHtmlText { get; set; }
		public bool KeepWhileHovered { get; set; }

		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

		internal void ShowHint(Control control, SuperToolTip superTip)
		{
			if (superTip == null)
			{
				return;
			}
			var e = new ToolTipControllerGetActiveObjectInfoEventArgs { Info = new ToolTipControlInfo(superTip) };
			this.GetActiveObjectInfo?.Invoke(this, e);
			if (e.Info != null)
			{
				string text = string.Join(Environment.NewLine, e.Info.SuperTip.Items.Select(x => x.Text));
				// Tags are stripped and the text is shown plain, whereas DevExpress renders the
				// HTML formatting; KeepWhileHovered is ignored.
				this.Show(this.AllowHtmlText ? Regex.Replace(text, "<[^>]*>", "") : text, control, this.AutoPopDelay);
			}
		}
	}

	public class DefaultToolTipController
	{
		private readonly Dictionary<Control, DefaultBoolean> allowHtmlText = new Dictionary<Control, DefaultBoolean>();

		public ToolTipController DefaultController => ToolTipController.DefaultController;

		/// <summary>
		/// Only recorded and never read, unlike DevExpress, where it sets whether that control's
		/// tooltips render HTML.
		/// </summary>
		public void SetAllowHtmlText(Control control, DefaultBoolean allowHtmlText)
		{
			this.allowHtmlText[control] = allowHtmlText;
		}
	}
}

namespace DevExpress.Utils.Svg
{
	public class SvgImage
	{
	}
}

namespace DevExpress.Utils.Behaviors
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using DevExpress.Utils.Behaviors.Common;

	public class BehaviorManager : ISupportInitialize
	{
		public void Attach<TBehavior>(Form owner, Action<TBehavior> setup) where TBehavior : PersistenceBehavior, new()
		{
			var behavior = new TBehavior();
			setup(behavior);
			behavior.Attach(owner);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}

namespace DevExpress.Utils.Behaviors.Common
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml.Linq;

	public enum Storage { File }

	public class PersistenceProperties
	{
		public Storage Storage { get; set; }
		public string Path { get; set; }
		/// <summary>
		/// Ignored here: this stub saves only the form's bounds and window state, while DevExpress
		/// also stores the child layouts when this is True.
		/// </summary>
		public DefaultBoolean StoreChildLayouts { get; set; }
	}

	/// <summary>Restores a form's bounds and state from an XML file when it loads and saves them there when it closes.</summary>
	public class PersistenceBehavior
	{
		public PersistenceProperties Properties { get; } = new PersistenceProperties();

		internal void Attach(Form form)
		{
			form.Load += (sender, e) =>
			{
				if (new FileInfo(this.Properties.Path).Length > 0)
				{
					XElement layout = XElement.Load(this.Properties.Path);
					form.Bounds = new Rectangle((int)layout.Attribute("X"), (int)layout.Attribute("Y"), (int)layout.Attribute("Width"), (int)layout.Attribute("Height"));
					form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), (string)layout.Attribute("WindowState"));
				}
			};
			form.FormClosing += (sender, e) =>
			{
				Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
				new XElement(form.Name, new XAttribute("X", bounds.X), new XAttribute("Y", bounds.Y), new XAttribute("Width", bounds.Width),
					new XAttribute("Height", bounds.Height), new XAttribute("WindowState", form.WindowState)).Save(this.Properties.Path);
			};
		}
	}
}

namespace DevExpress.LookAndFeel
{
	public class UserLookAndFeel
	{
		public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

		/// <summary>
		/// Kept as a string only and restyles nothing, whereas in DevExpress it switches the skin
		/// of the controls that use the default look and feel.
		/// </summary>
		public string SkinName { get; set; }
	}
}

namespace DevExpress.Skins
{
	using System.Collections.Generic;
	using System.Reflection;

	public class SkinManager
	{
		public static SkinManager Default { get; } = new SkinManager();

		internal static bool FormSkinsEnabled { get; private set; }

		internal List<Assembly> Assemblies { get; } = new List<Assembly>();

		public static void EnableFormSkins()
		{
			// Only sets a flag, whereas DevExpress turns on skinned form title bars.
			FormSkinsEnabled = true;
		}

		public void RegisterAssembly(Assembly assembly)
		{
			// Only lists the assembly; its skins are not loaded, as DevExpress would load them.
			this.Assemblies.Add(assembly);
		}
	}
}

namespace DevExpress.XtraEditors
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	using DevExpress.LookAndFeel;
	using DevExpress.Utils;
	using DevExpress.XtraEditors.Controls;

	public enum ImageLocation { TopCenter }

	public enum MessageBeepSound { None }

	public static class WindowsFormsSettings
	{
		/// <summary>
		/// Does nothing here, whereas DevExpress applies the settings from the application
		/// configuration file.
		/// </summary>
		public static void LoadApplicationSettings()
		{
		}
	}

	/// <summary>
	/// A plain Form, whereas the DevExpress form paints its border and title bar with the current
	/// skin.
	/// </summary>
	public class XtraForm : Form
	{
	}

	/// <summary>The editor settings that the Designer sets through an editor's Properties.</summary>
	public class RepositoryItem : ISupportInitialize
	{
		public RepositoryItem(Control owner)
		{
			this.Owner = owner;
			this.Appearance = new AppearanceObject(owner);
		}

		public Control Owner { get; }
		public AppearanceObject Appearance { get; }
		public List<EditorButton> Buttons { get; } = new List<EditorButton>();
		public bool UseReadOnlyAppearance { get; set; }

		public bool ReadOnly
		{
			get => ((TextBoxBase)this.Owner).ReadOnly;
			set => ((TextBoxBase)this.Owner).ReadOnly = value;
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class RepositoryItemComboBox : RepositoryItem
	{
		public RepositoryItemComboBox(ComboBox owner) : base(owner)
		{
		}

		public ComboBox.ObjectCollection Items => ((ComboBox)this.Owner).Items;
		public TextEditStyles TextEditStyle { get; set; }
	}

	public class RepositoryItemLookUpEdit : RepositoryItem
	{
		private object dataSource;

		public RepositoryItemLookUpEdit(ComboBox owner) : base(owner)
		{
		}

		public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
		public bool ShowHeader { get; set; }
		/// <summary>
		/// Ignored, so an empty choice shows nothing, whereas DevExpress shows this text when
		/// EditValue is null.
		/// </summary>
		public string NullText { get; set; }
		public bool PopupSizeable { get; set; }

		public object DataSource
		{
			get => this.dataSource;
			set
			{
				this.dataSource = value;
				ComboBox.ObjectCollection items = ((ComboBox)this.Owner).Items;
				items.Clear();
				items.AddRange(((IEnumerable)value).Cast<object>().ToArray());
			}
		}

		public string DisplayMember
		{
			get => ((ComboBox)this.Owner).DisplayMember;
			set => ((ComboBox)this.Owner).DisplayMember = value;
		}
	}

	public class SimpleButton : Button
	{
		/// <summary>
		/// Not drawn: the button shows only its text, whereas DevExpress shows the image set here.
		/// </summary>
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	public class HyperlinkLabelControl : Label
	{
		public HyperlinkLabelControl()
		{
			this.Appearance = new AppearanceObject(this);
			this.AutoSize = true;
			this.ForeColor = Color.RoyalBlue;
			this.Cursor = Cursors.Hand;
		}

		public AppearanceObject Appearance { get; }
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		protected override void OnTextChanged(EventArgs e)
		{
			int right = this.Right;
			base.OnTextChanged(e);
			this.Left = right - this.Width;
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	public class MemoEdit : TextBox
	{
		public MemoEdit()
		{
			this.Multiline = true;
			this.ScrollBars = ScrollBars.Vertical;
			this.Properties = new RepositoryItem(this);
		}

		public RepositoryItem Properties { get; }
		public TextBox MaskBox => this;
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	/// <summary>A text field with a button on its right that raises ButtonClick.</summary>
	public class ButtonEdit : TextBox
	{
		public ButtonEdit()
		{
			this.Properties = new RepositoryItem(this);
			// One "..." button is drawn whatever Properties.Buttons holds, and its click always
			// reports Buttons[0], whereas DevExpress draws a button for each entry.
			var button = new Button { Text = "...", Dock = DockStyle.Right, Width = 26 };
			button.Click += (sender, e) => this.ButtonClick?.Invoke(this, new ButtonPressedEventArgs(this.Properties.Buttons[0]));
			this.Controls.Add(button);
		}

		public RepositoryItem Properties { get; }
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		public event ButtonPressedEventHandler ButtonClick;

		public event EventHandler EditValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			this.EditValueChanged?.Invoke(this, e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	/// <summary>
	/// A drop-down list whose choice (SelectedItem, Text) outlives clearing and refilling its items;
	/// setting Text to anything that is not an item's text clears the choice and raises SelectedIndexChanged.
	/// </summary>
	public class ComboBoxEdit : ComboBox
	{
		private object choice;

		public ComboBoxEdit()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Properties = new RepositoryItemComboBox(this);
		}

		public RepositoryItemComboBox Properties { get; }
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		public new object SelectedItem => this.choice;

		public override string Text
		{
			get => this.choice?.ToString() ?? "";
			set
			{
				// A text that is not among the items clears the choice here, whereas DevExpress's
				// ComboBoxEdit keeps any text as its value.
				int index = this.Properties == null ? -1 : this.FindStringExact(value);
				this.choice = index < 0 ? null : this.Items[index];
				this.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Besides redrawing, as in WinForms, this reselects the kept choice among the current
		/// items, so it shows again after the items were cleared and refilled.
		/// </summary>
		public override void Refresh()
		{
			if (this.choice != null)
			{
				this.SelectedIndex = this.Items.IndexOf(this.choice);
			}
			base.Refresh();
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (this.SelectedIndex >= 0)
			{
				this.choice = base.SelectedItem;
			}
			if (this.SelectedIndex >= 0 || this.choice == null)
			{
				base.OnSelectedIndexChanged(e);
			}
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	/// <summary>A drop-down list of the DataSource's objects shown by DisplayMember; EditValue is the chosen object.</summary>
	public class LookUpEdit : ComboBox
	{
		public LookUpEdit()
		{
			this.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Properties = new RepositoryItemLookUpEdit(this);
		}

		public RepositoryItemLookUpEdit Properties { get; }
		public object StyleController { get; set; }
		public SuperToolTip SuperTip { get; set; }

		public object EditValue
		{
			get => this.SelectedItem;
			set => this.SelectedItem = value;
		}

		public event EventHandler EditValueChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			this.EditValueChanged?.Invoke(this, e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			ToolTipController.DefaultController.ShowHint(this, this.SuperTip);
		}
	}

	public class XtraOpenFileDialog
	{
		private readonly OpenFileDialog dialog = new OpenFileDialog();

		public string Filter
		{
			get => this.dialog.Filter;
			set => this.dialog.Filter = value;
		}

		public bool RestoreDirectory
		{
			get => this.dialog.RestoreDirectory;
			set => this.dialog.RestoreDirectory = value;
		}

		public string FileName => this.dialog.FileName;

		public DialogResult ShowDialog()
		{
			return this.dialog.ShowDialog();
		}
	}

	public class AutoCloseOptions
	{
		public int Delay { get; set; }
		public bool ShowTimerOnDefaultButton { get; set; }
	}

	public class XtraMessageBoxArgs
	{
		/// <summary>
		/// Only the text, caption, buttons and default index are kept; the look and feel, owner,
		/// icon, HTML flag and beep are dropped, whereas DevExpress uses them.
		/// </summary>
		public XtraMessageBoxArgs(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, DialogResult[] buttons, Icon icon, int defaultButtonIndex, DefaultBoolean allowHtmlText, MessageBeepSound messageBeepSound)
		{
			this.Text = text;
			this.Caption = caption;
			this.Buttons = buttons;
			this.DefaultButtonIndex = defaultButtonIndex;
		}

		public string Text { get; set; }
		public string Caption { get; set; }
		public DialogResult[] Buttons { get; set; }
		public int DefaultButtonIndex { get; set; }
		public AutoCloseOptions AutoCloseOptions { get; } = new AutoCloseOptions();
	}

	/// <summary>A message box that answers with its default button once AutoCloseOptions.Delay has passed.</summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(XtraMessageBoxArgs args)
		{
			using (var form = new XtraForm { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, AutoSize = true })
			using (var timer = new Timer { Interval = Math.Max(1, args.AutoCloseOptions.Delay) })
			{
				var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
				panel.Controls.Add(new Label { Text = args.Text, AutoSize = true });
				foreach (DialogResult result in args.Buttons)
				{
					panel.Controls.Add(new Button { Text = result.ToString(), DialogResult = result });
				}
				form.Controls.Add(panel);
				timer.Tick += (sender, e) => form.DialogResult = args.Buttons[args.DefaultButtonIndex];
				// ShowTimerOnDefaultButton is ignored, so no countdown appears on the default
				// button as it does in DevExpress.
				if (args.AutoCloseOptions.Delay > 0)
				{
					form.Shown += (sender, e) => timer.Start();
				}
				return form.ShowDialog();
			}
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Ellipsis, Combo }

	public enum TextEditStyles { HideTextEditor }

	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis)
		{
		}

		public EditorButton(ButtonPredefines kind)
		{
			this.Kind = kind;
		}

		public ButtonPredefines Kind { get; }
	}

	public class ButtonPressedEventArgs : System.EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button)
		{
			this.Button = button;
		}

		public EditorButton Button { get; }
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class LookUpColumnInfo
	{
		public LookUpColumnInfo(string fieldName)
		{
			this.FieldName = fieldName;
		}

		public string FieldName { get; }
	}
}

namespace DevExpress.XtraLayout
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using DevExpress.Utils;

	public enum TextAlignModeItem { CustomSize }

	public enum SizeConstraintsType { Custom }

	public class OptionsCustomizationForm
	{
		public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
	}

	/// <summary>Holds its controls where the Designer put them.</summary>
	public class LayoutControl : Panel, ISupportInitialize
	{
		public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
		/// <summary>
		/// Never laid out here: the items in Root do not place or size the controls, as they would
		/// in DevExpress.
		/// </summary>
		public LayoutControlGroup Root { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class BaseLayoutItem : ISupportInitialize
	{
		public string Name { get; set; }
		public string Text { get; set; }
		public string CustomizationFormText { get; set; }
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Size TextSize { get; set; }
		public bool TextVisible { get; set; } = true;
		public bool AllowHotTrack { get; set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
		public bool GroupBordersVisible { get; set; }
		public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
		public Utils.Padding Spacing { get; set; }
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		public Control Control { get; set; }
		public ContentAlignment ControlAlignment { get; set; }
		public ImageOptions ImageOptions { get; } = new ImageOptions();
		public TextAlignModeItem TextAlignMode { get; set; }
		public Locations TextLocation { get; set; }
		public int TextToControlDistance { get; set; }
		public bool TrimClientAreaToControl { get; set; }
		public Size MaxSize { get; set; }
		public Size MinSize { get; set; }
		public SizeConstraintsType SizeConstraintsType { get; set; }
	}

	public class SimpleSeparator : BaseLayoutItem
	{
	}

	public class EmptySpaceItem : BaseLayoutItem
	{
	}
}

namespace DevExpress.XtraLayout.Utils
{
	public class Padding
	{
		public Padding(int left, int right, int top, int bottom)
		{
			this.Left = left;
			this.Right = right;
			this.Top = top;
			this.Bottom = bottom;
		}

		public int Left { get; }
		public int Right { get; }
		public int Top { get; }
		public int Bottom { get; }
	}
}
