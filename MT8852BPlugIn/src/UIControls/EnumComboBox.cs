/*
 * A combo box that lists the members of enum T. At construction it reads each member's
 * EnumComboAttribute, which can swap in display text and turn on the Prefix and Postfix set by
 * subclasses. SetChoice and SetChoiceNotSeparate fill the items and select a value by assigning
 * its display text. Choice reads the value back from the selected item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MT8852BPlugIn.UIControls
{
	public class EnumComboBox<T> : ComboBox
	{
		private string prefix;
		private string postfix;

		private Dictionary<string, EnumComboAttribute> enumAttributes;

		private System.ComponentModel.IContainer components;

		public EnumComboBox()
		{
			InitializeComponent();

			enumAttributes = new Dictionary<string, EnumComboAttribute>();
			GetDisplayAttributes();
		}

		#region " Properties "

		public string Prefix
		{
			get { return prefix; }
			protected set { prefix = value; }
		}

		public string Postfix
		{
			get { return postfix; }
			protected set { postfix = value; }
		}

		#endregion

		#region " Public Methods "

		/// <summary>
		/// Selection works by setting Text, which must match an item's ToString. Pair Select with
		/// SetChoice and SelectNotSeparate with SetChoiceNotSeparate, because text from the other
		/// helper may match no item.
		/// </summary>
		public void  Select(T value)
		{
			this.Text = GetDisplayedEnumText(value.ToString());
		}

		public void SelectNotSeparate(T value)
		{
			this.Text = GetDisplayedEnumTextNotSeperate(value.ToString());
		}

		public void SetChoice(T setValue, params T[] removeList)
		{
			Items.Clear();
			EnumObject enumObj;

			foreach ( T value in ((T[])Enum.GetValues(typeof(T))))
			{
				if ( ! removeList.Contains(value))
				{
					enumObj = new EnumObject(GetDisplayedEnumText(value.ToString()), value);
					Items.Add(enumObj);
				}
			}
			// Tag keeps the requested value even when it is in removeList and so has no item to
			// select.
			Tag = setValue;
			Select(setValue);
		}

		public void SetChoiceNotSeparate(T setValue, params T[] removeList)
		{
			Items.Clear();
			EnumObject enumObj;

			foreach ( T value in ((T[])Enum.GetValues(typeof(T))))
			{
				if ( ! removeList.Contains(value))
				{
					enumObj = new EnumObject(GetDisplayedEnumTextNotSeperate(value.ToString()), value);
					Items.Add(enumObj);
				}
			}
			Tag = setValue;
			SelectNotSeparate(setValue);
		}

		public T Choice
		{
			// Needs a selected item. With none, SelectedItem is null and reading Value throws.
			get { return ((EnumObject)SelectedItem).Value; }
		}

		#endregion

		#region " Protected Methods "

		/// <summary>
		/// Example: a member with DisplayedText "Fixed" and both flags set shows as Prefix +
		/// "Fixed".Seperate() + Postfix. A member with no attribute shows only its separated name,
		/// with no prefix or postfix.
		/// </summary>
		private string GetDisplayedEnumText(string name)
		{
			string prefix = string.Empty;
			string postfix = string.Empty;
			if (enumAttributes.ContainsKey(name))
			{
				if (enumAttributes[name].DisplayPrefix)
				{
					prefix = this.Prefix;
				}
				if (enumAttributes[name].DisplayPostfix)
				{
					postfix = this.Postfix;
				}
				if (!string.IsNullOrEmpty(enumAttributes[name].DisplayedText))
				{
					name = enumAttributes[name].DisplayedText;
				}
			}
			return prefix + name.Seperate() + postfix;
		}

		private string GetDisplayedEnumTextNotSeperate(string name)
		{
			string prefix = string.Empty;
			string postfix = string.Empty;
			if (enumAttributes.ContainsKey(name))
			{
				if (enumAttributes[name].DisplayPrefix)
				{
					prefix = this.Prefix;
				}
				if (enumAttributes[name].DisplayPostfix)
				{
					postfix = this.Postfix;
				}
				if (!string.IsNullOrEmpty(enumAttributes[name].DisplayedText))
				{
					name = enumAttributes[name].DisplayedText;
				}
			}
			return prefix + name + postfix;
		}

		private void GetDisplayAttributes()
		{
			// Enum members are public static fields, so this yields one entry per attributed
			// member. Entries are keyed by field name, which the display lookups compare with
			// value.ToString().
			foreach ( System.Reflection.FieldInfo field in typeof(T).GetFields(System.Reflection.BindingFlags.Public|System.Reflection.BindingFlags.Static|System.Reflection.BindingFlags.GetField))
			{
				foreach ( Attribute attribute in field.GetCustomAttributes(typeof(EnumComboAttribute), false))
				{
					enumAttributes.Add(field.Name, attribute as EnumComboAttribute);
				}
			}
		}
		#endregion

		#region " Private nested class "

		/// <summary>
		/// Item wrapper: the combo shows ToString, which is the display text, while Choice reads
		/// Value.
		/// </summary>
		private class EnumObject
		{
			public string DisplayedText;
			public T Value;

			public EnumObject(string displayedText, T value)
			{
				DisplayedText = displayedText;
				Value = value ;
			}

			public override string ToString()
			{
				return DisplayedText;
			}
		}
		#endregion

		#region "InitializeComponent"

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

	}

	
}
