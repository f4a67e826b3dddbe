using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace elmeVio.BriraTro.Shared.DataContracts
{
	/// <summary>
	/// Serializable list item that pairs a value with display text, with an optional second value.
	/// Only Caption raises PropertyChanged, so bindings will not see changes to Value or
	/// AdditionalValue.
	/// </summary>
	[DataContract(Namespace = "http://services.example/Services")]
	public class ItemWithCaption : INotifyPropertyChanged
	{
		private string caption;
		private object value;
		private object additionalValue;

		public event PropertyChangedEventHandler PropertyChanged;

		public ItemWithCaption() { }

		public ItemWithCaption(object value)
		{
			this.value = value;
		}

		public ItemWithCaption(object value, string caption)
		{
			this.value = value;
			this.caption = caption;
		}

		public ItemWithCaption(object value, object additionalValue, string caption)
		{
			this.value = value;
			this.caption = caption;
			this.additionalValue = additionalValue;
		}

		[DataMember]
		public string Caption
		{
			get
			{
				return caption;
			}

			set
			{
				caption = value;
				this.OnPropertyChanged("Caption");
			}
		}

		[DataMember]
		public object Value { get { return value; } set { this.value = value; } }

		[DataMember]
		public object AdditionalValue { get { return additionalValue; } set { additionalValue = value; } }

		/// <summary>
		/// The handler is copied to a local first so that an unsubscribe on another thread between
		/// the check and the call cannot leave a null delegate.
		/// </summary>
		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}

		/// <summary>
		/// The caption takes precedence. With no caption, the value is shown in braces: a value of
		/// 5 gives "{5}". With neither, the result is an empty string.
		/// </summary>
		public override string ToString()
		{
			if (caption != null) return caption;
			else if (this.value != null) return "{" + this.value.ToString() + "}";

			return "";
		}

		/// <summary>
		/// Two items with non-null values match only when both value and caption are equal. Any
		/// other object is compared by its text against the text of Value.
		/// </summary>
		public override bool Equals(object obj)
		{
			/*
			 * returns true if both are null
			 */
			if (obj == null)
			{
				if (this.Value == null)
				{
					return true;
				}
				return false;
			}

			/*
			 * if obj is not of type ItemWithCaption, then returns true if obj value is same as Value
			 */
			if (!(obj is ItemWithCaption))
			{
				// This is a text comparison, so the int 5 matches the string "5".
				if (this.Value != null && obj.ToString() == this.Value.ToString())
				{
					return true;
				}
				return false;
			}
			/*
			 * if is same return true;
			 */
			if (obj == this) return true;

			/*
			 * return true if value is null and caption is same and AditionalValue is null
			 */
			if (this.Value == null && ((obj as ItemWithCaption).Value == null) && (obj.ToString() == this.ToString()) && (this.additionalValue == null && (obj as ItemWithCaption).additionalValue == null))
			{
				return true;
			}

			/*
			 * return true if value is null and caption is same;
			 */
			if (this.Value == null && ((obj as ItemWithCaption).Value == null) && (obj.ToString() == this.ToString()))
			{
				return true;
			}
			/*
			 * return true if value is not null and their value and caption is same (two missing captions are the same)
			 */
			if (((obj as ItemWithCaption).Value != null) && ((obj as ItemWithCaption).Value.Equals(this.Value)) && Equals((obj as ItemWithCaption).Caption, this.Caption))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Combines the text of Value and caption with XOR, so the int 5 and the string "5" hash
		/// the same, consistent with the text-based matching in Equals. AdditionalValue is not
		/// included.
		/// </summary>
		public override int GetHashCode()
		{

			return (this.Value == null ? "".GetHashCode() : this.Value.ToString().GetHashCode()) ^ (this.caption == null ? "".GetHashCode() : this.caption.ToString().GetHashCode());
		}
	}
}
