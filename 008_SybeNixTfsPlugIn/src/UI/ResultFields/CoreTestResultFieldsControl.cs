/*
 * Builds a vertical stack of label and editor pairs from a collection of field infos, and moves
 * values between those editors and a TFS work item. Initialize must run first: it stores the
 * infos, takes the host font and lays out the editors, and the total height it reaches becomes the
 * minimum height. LoadFromItem fills each editor from the field with the same ID, or resets it to
 * its expanded default, and then sets the modified flag. StoreToItem writes changed editor values
 * and the defaults of hidden fields back to the item, and may create a new item first; it saves
 * only when something changed. Each editor's Tag holds its field info, which is how loading and
 * storing find the matching field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Base;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Code.BusinessObjectProperties;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using DalvoVo;
using TfsFieldType = SybeNix.PlugInConnector.Specific.Tfs.TfsFieldType;

namespace SybeNix.TfsPlugIn.UI.ResultFields
{
	public class CoreTestResultFieldsControl : UserControlBase
	{
		#region __ Ctor __
		public CoreTestResultFieldsControl()
		{
			InitializeComponent();
		}
		#endregion // __ Ctor __

		#region Minimum size
		/// <summary>
		/// The getter takes its height from _minHeight, which createAllControls computes; a height
		/// passed to the setter reaches the base control but never comes back out of this getter.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return new Size(base.MinimumSize.Width, _minHeight);
			}
			set
			{
				base.MinimumSize = value;
			}
		}
		#endregion // Minimum size

		#region One line size
		/// <summary>
		/// Measured once from an auto-sized TextBox that uses a clone of the current font, then
		/// cached in _oneLineHeight, so a later font change does not remeasure it.
		/// </summary>
		int oneLineHeight
		{
			get
			{
				if (!(_oneLineHeight > 0))
				{
					var oneLine = new TextBox { AutoSize = true, Font = (Font)Font.Clone() };
					_oneLineHeight = oneLine.Height;
				}
				return _oneLineHeight;
			}
		}
		#endregion // One line size

		#region Distance size
		/// <summary>
		/// Integer fractions of one line height: a line of 20 px gives a 5 px vertical gap and a 10
		/// px horizontal gap.
		/// </summary>
		int distanceHeight
		{
			get { return oneLineHeight / 4; }
		}
		int distanceWidth
		{
			get { return oneLineHeight / 2; }
		}
		#endregion // Distance size

		#region xStart
		/// <summary>
		/// Left edge of every editor: the rendered width of the longest visible field name plus a
		/// colon, plus one horizontal gap. The name is chosen by character count rather than by
		/// measured width, and the result is cached once it is positive; with no visible fields
		/// only ":" is measured.
		/// </summary>
		int xStart
		{
			get
			{
				if (!(_xStart > 0))
				{
					string longestName = string.Empty;
					foreach (TfsTestResultFieldInfo info in _infos)
					{
						if (!info.IsVisible)
							continue;

						string feldName = info.FieldDefinition.Name;
						if (feldName.Length > longestName.Length)
							longestName = feldName;
					}
					_xStart = TextRenderer.MeasureText(longestName + ":", Font).Width + distanceWidth;
				}

				return _xStart;
			}
		}
		#endregion // xStart

		#region Allow store
		/// <summary>
		/// Finds the store checkbox by comparing each child's Tag with this instance's GUID string
		/// and returns its Checked state; when the project setting did not create that checkbox,
		/// storing is always allowed.
		/// </summary>
		bool allowStore
		{
			get
			{
				foreach (Control subc in Controls)
				{
					if (subc.Tag is string && (string)subc.Tag == _magic)
					{
						CheckBox subCheckBox = (CheckBox)subc;
						return subCheckBox.Checked;
					}
				}

				return true;
			}
		}
		#endregion // Allow store

		#region UpdateUI
		/// <summary>
		/// Has an empty body, so calling it changes nothing on screen.
		/// </summary>
		public void UpdateUI()
		{
		}
		#endregion // UpdateUI

		#region __ Initialization __
		public void Initialize(TfsTestResultFieldInfoCollection infos)
		{
			_infos = infos;
			// Controls.Clear removes any previous editors, so calling Initialize again rebuilds
			// the layout from the new infos.
			Font = (System.Drawing.Font)infos.Module.Host.GetObjectByName("font");
			Controls.Clear();
			createAllControls();
		}
		void createAllControls()
		{
			// The per-project settings decide whether the "store to TFS" checkbox is shown above
			// the fields.
			ProjectPropertyGridProvider settings = (ProjectPropertyGridProvider)_infos.Module.FactorPropertyGridProvider(_infos.Module.Project);
			int offsetY = 0;

			if (settings.TfsShowAddDontAddCheckboxInWizard)
			{
				CheckBox subCheckBox = new CheckBox
				{
					Text = Resources.TfsPlugIn_SR_CoreTestResultFieldsControl_createAllControls_Store_to_TFS,
					Top = offsetY,
					Left = 0,
					Width = Width,
					Checked = true,
					AutoSize = true,
					TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
					Tag = _magic
				};

				Controls.Add(subCheckBox);
				// The checkbox takes up one line plus a gap, and the field rows start below it.
				offsetY += oneLineHeight + distanceHeight;
			}

			// Only visible infos get editors; hidden ones get their default values during
			// StoreToItem.
			foreach (TfsTestResultFieldInfo info in _infos)
			{
				if (!info.IsVisible)
					continue;

				var heightOfVisualControls = createOneControl(offsetY, info);
				offsetY += heightOfVisualControls + distanceHeight;
			}

			// Example: the checkbox plus two one-line fields at a 20 px line height gives 25 + 25
			// + 25 = 75 px.
			_minHeight = offsetY;
		}
		/// <summary>
		/// Adds a label and an editor for one field at offsetY. It returns HeightInLines times the
		/// line height rather than the editor's actual height, so that figure is what advances the
		/// next row.
		/// </summary>
		int createOneControl(int offsetY, TfsTestResultFieldInfo info)
		{
			var label = new Label
			{
				Text = info.FieldDefinition.Name + ":",
				AutoSize = true,
				BackColor = System.Drawing.Color.Transparent,
				Font = Font,
				Left = 0,
			};

			// Centers the label vertically within the first line of its row.
			label.Top = offsetY + (oneLineHeight - label.Height) / 2;
			Controls.Add(label);

			Control control;
			switch (info.FieldDefinition.FieldType)
			{
				case TfsFieldType.String:
				case TfsFieldType.PlainText:
				case TfsFieldType.Html:
				case TfsFieldType.TreePath:
				case TfsFieldType.History:
				case TfsFieldType.Integer:
				case TfsFieldType.Double:
				{
					// A field with a non-empty AllowedValues list gets a drop-down list of those
					// values. Every other field gets a TextBox, including Integer and Double
					// fields, whose values are then edited and stored as text.
					if (info.FieldDefinition.AllowedValues != null && info.FieldDefinition.AllowedValues.Length > 0)
					{
						control = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = !info.IsReadOnly };
						foreach (string allowedValue in info.FieldDefinition.AllowedValues)
							((ComboBox)control).Items.Add(allowedValue);

						// Both text and selection changes mark the control as modified.
						control.TextChanged += (object sender, EventArgs e) =>
							{
								markAsModified();
							};
						((ComboBox)control).SelectedIndexChanged += (object sender, EventArgs e) =>
							{
								markAsModified();
							};
					}
					else
					{
						control = new TextBox { ReadOnly = info.IsReadOnly };

						if (info.HeightInLines > 1)
						{
							// Example: 3 lines at a 20 px line height make a 60 px scrolling text
							// box.
							control.Height = info.HeightInLines * oneLineHeight;
							((TextBox)control).Multiline = true;
							((TextBox)control).AcceptsReturn = true;
							((TextBox)control).WordWrap = true;
							((TextBox)control).ScrollBars = ScrollBars.Vertical;
						}

						control.TextChanged += (object sender, EventArgs e) =>
							{
								markAsModified();
							};
					}

					break;
				}
				case TfsFieldType.DateTime:
				{
					// The checkbox allows an empty date. An unchecked picker is stored as no
					// value.
					control = new DateTimePicker { Enabled = !info.IsReadOnly, ShowCheckBox = true };
					((DateTimePicker)control).ValueChanged += (object sender, EventArgs e) =>
						{
							markAsModified();
						};
					break;
				}

				default:
					// Building the editors throws when a field type has no editor mapping.
					throw new ArgumentOutOfRangeException();
			}

			control.Top = offsetY;
			control.Left = xStart;
			control.Width = Width - xStart;
			// This Tag is the only link that LoadFromItem, StoreToItem and resetOneControl use to
			// tie an editor back to its field.
			control.Tag = info;
			// The right anchor stretches the editor when the control is resized, while its left
			// edge stays at xStart.
			control.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
			Controls.Add(control);

			return info.HeightInLines * oneLineHeight;
		}
		/// <summary>
		/// StoreToItem reads _everModified to decide whether to create a new work item when none
		/// exists.
		/// </summary>
		void markAsModified()
		{
			_everModified = true;
		}
		void markAsUnmodified()
		{
			_everModified = false;
		}
		#endregion __ Initialization __

		#region __ Helpers __
		/// <summary>
		/// With a null item, every control is reset to its default. Otherwise each tagged editor is
		/// filled from the matching field, or reset when the item has no such field. Labels and the
		/// checkbox carry no field info and are skipped.
		/// </summary>
		public void LoadFromItem(TfsWorkItem item)
		{
			bool atLeastOneReset = false;
			if (item == null)
			{
				foreach (Control control in Controls)
				{
					if (resetOneControl(control))
						atLeastOneReset = true;
				}
			}
			else
			{
				foreach (Control control in Controls)
				{
					TfsTestResultFieldInfo info = control.Tag as TfsTestResultFieldInfo;
					if (info == null)
						continue;

					TfsField field = findTfsField(item, info);
					if (field == null)
					{
						if (resetOneControl(control))
							atLeastOneReset = true;
						continue;
					}

					fillOneControl(control, info, field);
				}
			}

			// Filling the editors fires their change handlers, so this final assignment replaces
			// whatever those handlers set. The control counts as modified only when a reset
			// produced a non-empty default.
			if (atLeastOneReset)
				markAsModified();
			else
				markAsUnmodified();
		}
		/// <summary>
		/// Text editors receive the value as an invariant-culture string.
		/// </summary>
		static void fillOneControl(Control control, TfsTestResultFieldInfo info, TfsField field)
		{
			switch (info.FieldDefinition.FieldType)
			{
				case TfsFieldType.String:
				case TfsFieldType.PlainText:
				case TfsFieldType.Html:
				case TfsFieldType.TreePath:
				case TfsFieldType.History:
				case TfsFieldType.Integer:
				case TfsFieldType.Double:
				{
					if (info.FieldDefinition.AllowedValues != null && info.FieldDefinition.AllowedValues.Length > 0)
					{
						ComboBox comboBox = (ComboBox)control;
						comboBox.Text = Convert.ToString(field.Value, CultureInfo.InvariantCulture);
					}
					else
					{
						TextBox textBox = (TextBox)control;
						textBox.Text = Convert.ToString(field.Value, CultureInfo.InvariantCulture);
					}
					break;
				}
				case TfsFieldType.DateTime:
				{
					DateTimePicker dateTimePicker = (DateTimePicker)control;
					// An empty or unconvertible value falls back to 1 January 2000, but the picker
					// is then left unchecked.
					dateTimePicker.Value = ConvertHelper.ToDateTime(field.Value, new DateTime(2000, 1, 1));
					// Checked mirrors the store rule: an empty field means no date.
					dateTimePicker.Checked = field.Value != null;
					break;
				}
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// Only hidden, writable fields take part. Their expanded default is written whenever it
		/// differs from the field's current value.
		/// </summary>
		bool storeOneNonVisualField(TfsTestResultFieldInfo info, TfsField field)
		{
			if (info.IsReadOnly || info.IsVisible)
				return false;

			return checkSetValue(field, field.Value, _infos.Module.ExpandPlaceholders(info.DefaultValue));
		}
		/// <summary>
		/// Turns the editor's content into the new value, then lets checkSetValue decide whether to
		/// write it. Text editors always yield a string, so a null field next to an empty text box
		/// gives null versus "" and counts as a change.
		/// </summary>
		static bool storeOneControl(Control control, TfsTestResultFieldInfo info, TfsField field)
		{
			if (info.IsReadOnly)
				return false;

			object newValue = null;
			switch (info.FieldDefinition.FieldType)
			{
				case TfsFieldType.String:
				case TfsFieldType.PlainText:
				case TfsFieldType.Html:
				case TfsFieldType.TreePath:
				case TfsFieldType.History:
				case TfsFieldType.Integer:
				case TfsFieldType.Double:
				{
					if (info.FieldDefinition.AllowedValues != null && info.FieldDefinition.AllowedValues.Length > 0)
					{
						ComboBox comboBox = (ComboBox)control;
						newValue = comboBox.Text;
					}
					else
					{
						TextBox textBox = (TextBox)control;
						newValue = textBox.Text;
					}
					break;
				}
				case TfsFieldType.DateTime:
				{
					DateTimePicker dateTimePicker = (DateTimePicker)control;
					// An unchecked picker gives null, which clears the field.
					newValue = dateTimePicker.Checked ? (object)dateTimePicker.Value : null;
					break;
				}
				default:
					throw new ArgumentOutOfRangeException();
			}

			return checkSetValue(field, field.Value, newValue);
		}
		/// <summary>
		/// Returns true only when it writes a value. Two nulls are unchanged; one null, or Equals
		/// returning false, causes a write. Equals follows the stored value's type, so a numeric
		/// value compared with editor text never matches.
		/// </summary>
		static bool checkSetValue(TfsField field, object originalValue, object value)
		{
			if (originalValue == null && value == null)
				return false;
			if (originalValue == null || value == null || !originalValue.Equals(value))
			{
				setFieldValue(field, value);
				return true;
			}
			return false;
		}
		static void setFieldValue(TfsField field, object value)
		{
			field.Value = value;
		}
		/// <summary>
		/// Linear scan of the item's fields by ID that returns the first match. It returns null for
		/// a null item, a null info, or no match.
		/// </summary>
		static TfsField findTfsField(TfsWorkItem item, TfsTestResultFieldInfo info)
		{
			if (item == null || info == null)
				return null;

			foreach (TfsField scanField in item.Fields)
			{
				if (scanField.ID == info.FieldDefinition.ID)
					return scanField;
			}

			return null;
		}
		/// <summary>
		/// Puts the expanded default into a tagged editor and reports whether that default is
		/// non-empty. A date editor takes the default as its value but stays unchecked, so it still
		/// stores as null.
		/// </summary>
		bool resetOneControl(Control control)
		{
			bool atLeastOneReset = false;
			TfsTestResultFieldInfo info = control.Tag as TfsTestResultFieldInfo;
			if (info != null)
			{
				string defaultValue = _infos.Module.ExpandPlaceholders(info.DefaultValue);
				atLeastOneReset = !string.IsNullOrEmpty(defaultValue);

				switch (info.FieldDefinition.FieldType)
				{
					case TfsFieldType.String:
					case TfsFieldType.PlainText:
					case TfsFieldType.Html:
					case TfsFieldType.TreePath:
					case TfsFieldType.History:
					case TfsFieldType.Integer:
					case TfsFieldType.Double:
					{
						if (info.FieldDefinition.AllowedValues != null && info.FieldDefinition.AllowedValues.Length > 0)
						{
							var comboBox = (ComboBox)control;
							// Clears the current selection before the default text is applied.
							comboBox.SelectedIndex = -1;
							comboBox.Text = defaultValue;
						}
						else
						{
							((TextBox)control).Text = defaultValue;
						}
						break;
					}
					case TfsFieldType.DateTime:
					{
						DateTimePicker dtp = (DateTimePicker)control;
						dtp.Value = ConvertHelper.ToDateTime(defaultValue, new DateTime(2000, 1, 1));
						dtp.Checked = false;
						break;
					}
					default:
						throw new ArgumentOutOfRangeException();
				}
			}

			return atLeastOneReset;
		}
		/// <summary>
		/// The item is passed by ref because a new work item may replace a null one. A new item is
		/// created only when none was given, the editors changed since the last load, storing is
		/// allowed, and the project permits adding items. A missing or wrongly typed work item type
		/// throws.
		/// </summary>
		public StoreResult StoreToItem(ref TfsWorkItem item)
		{
			bool itemCreated = false;
			bool itemModified = false;

			if (item == null && _everModified && allowStore)
			{
				ProjectPropertyGridProvider settings = (ProjectPropertyGridProvider)_infos.Module.FactorPropertyGridProvider(_infos.Module.Project);
				if (settings.TfsCanAddNewItemsThroughTestWizard)
				{
					TfsNewWorkItemInfo newInfo = settings.NewWorkItemInfo;
					if (newInfo.WorkItemType == null || !(newInfo.WorkItemType is TfsWorkItemTypeElement))
						throw new Exception(Resources.TfsPlugIn_SR_CoreTestResultFieldsControl_StoreToItem_Work_item_type_cannot_be_determined_);
					item = ((TfsWorkItemTypeElement)(newInfo.WorkItemType)).WorkItemType.NewWorkItem();
					itemModified = true;
					itemCreated = true;
				}
			}

			if (item != null && allowStore)
			{
				foreach (Control control in Controls)
				{
					TfsTestResultFieldInfo info = control.Tag as TfsTestResultFieldInfo;
					if (info == null)
						continue;

					TfsField field = findTfsField(item, info);
					if (field == null)
						continue;

					// Visible editors are written first, then the hidden fields' defaults, and the
					// item is saved at most once afterward.
					if (storeOneControl(control, info, field))
						itemModified = true;
				}
				if (allowStore)
				{
					foreach (TfsTestResultFieldInfo info in _infos)
					{
						if (info.IsVisible)
							continue;
						var field = findTfsField(item, info);
						if (field == null)
							continue;
						if (storeOneNonVisualField(info, field))
							itemModified = true;
					}
					// A newly created item always counts as modified, so it is always saved.
					if (itemModified)
					{
						item.Save();
						if (!itemCreated)
							return StoreResult.StoredToExistingWorkItem;
						return StoreResult.StoredAsNewWorkItem;
					}
					return StoreResult.NotStored;
				}
				return StoreResult.NotStored;
			}
			return StoreResult.NotStored;
		}
		#endregion // __ Helpers __

		#region __ Control fields __
		bool _everModified;
		TfsTestResultFieldInfoCollection _infos;
		int _minHeight;
		int _oneLineHeight;
		int _xStart;
		/// <summary>
		/// A random GUID for each instance, used as the store checkbox's Tag so that allowStore can
		/// tell it apart from the field-info tags on the editors.
		/// </summary>
		readonly string _magic = Guid.NewGuid().ToString();
		#endregion __ Control fields __

		#region __ Designer __
		private IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();

			// CoreTestResultFieldsControl
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			Name = "CoreTestResultFieldsControl";
			ResumeLayout(false);
		}
		#endregion // __ Designer __
	}
}
