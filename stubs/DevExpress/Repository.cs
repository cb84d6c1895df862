// A small stand-in for the DevExpress controls the program uses, built on Windows Forms controls.
// This file: DevExpress.XtraEditors.Repository, the editors' Properties objects. A change of a
// setting the inner Windows Forms control shows raises Changed, and the editor applies it.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool readOnly;

        internal event EventHandler Changed;

        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        public BorderStyles BorderStyle { get; set; }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                OnChanged();
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so every setter raises Changed at once, even
        /// between them; DevExpress holds change notifications back until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly MaskProperties mask = new MaskProperties();
        private int maxLength;

        public MaskProperties Mask
        {
            get { return mask; }
        }

        /// <summary>
        /// The longest text the user may type; 0 means no limit.
        /// </summary>
        public int MaxLength
        {
            get { return maxLength; }
            set
            {
                maxLength = value;
                OnChanged();
            }
        }

        public string NullText { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly ItemCollection<EditorButton> buttons = new ItemCollection<EditorButton>();

        public event ButtonPressedEventHandler ButtonClick;

        public ItemCollection<EditorButton> Buttons
        {
            get { return buttons; }
        }

        public TextEditStyles TextEditStyle { get; set; }

        public int ActionButtonIndex { get; set; }

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            if (ButtonClick != null)
            {
                ButtonClick(sender, new ButtonPressedEventArgs(button));
            }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string valueMember = string.Empty;
        private string displayMember = string.Empty;

        /// <summary>
        /// A DataTable or DataView whose rows the editor lists.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                OnChanged();
            }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? string.Empty;
                OnChanged();
            }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? string.Empty;
                OnChanged();
            }
        }

        /// <summary>
        /// From here on these lookup settings only hold a value and raise no Changed; in DevExpress
        /// they shape the drop-down, such as the rows it shows, its header, footer and sizing, and
        /// how typed text is searched.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; }

        public BestFitMode BestFitMode { get; set; }

        public int DropDownRows { get; set; }

        public bool PopupSizeable { get; set; }

        public SearchMode SearchMode { get; set; }

        public bool ShowFooter { get; set; }

        public bool ShowHeader { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        private readonly ItemCollection<ImageComboBoxItem> items = new ItemCollection<ImageComboBoxItem>();
        private ImageList smallImages;

        public RepositoryItemImageComboBox()
        {
            items.CollectionChanged += delegate { OnChanged(); };
        }

        public ItemCollection<ImageComboBoxItem> Items
        {
            get { return items; }
        }

        public ImageList SmallImages
        {
            get { return smallImages; }
            set
            {
                smallImages = value;
                OnChanged();
            }
        }

        public int DropDownRows { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        private readonly RepositoryItemTimeEdit vistaTimeProperties = new RepositoryItemTimeEdit();

        public RepositoryItemTimeEdit VistaTimeProperties
        {
            get { return vistaTimeProperties; }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue;
        private decimal maxValue;

        /// <summary>
        /// With MaxValue, the allowed range; both 0 means no limit.
        /// </summary>
        public decimal MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                OnChanged();
            }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                OnChanged();
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = string.Empty;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                OnChanged();
            }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        private readonly ItemCollection<RadioGroupItem> items = new ItemCollection<RadioGroupItem>();
        private int columns;

        public RepositoryItemRadioGroup()
        {
            items.CollectionChanged += delegate { OnChanged(); };
        }

        public ItemCollection<RadioGroupItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// How many radio buttons share a row; 0 puts them all in one row.
        /// </summary>
        public int Columns
        {
            get { return columns; }
            set
            {
                columns = value;
                OnChanged();
            }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
    }
}
