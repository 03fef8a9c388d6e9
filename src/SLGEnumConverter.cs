/*
 * Shows enum values as the text of their members' Description attributes and maps such text back
 * to the value, falling back to member names in both directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

public class SLGEnumConverter : EnumConverter
{
	private Type enumType;

	public SLGEnumConverter(Type type) : base(type)
	{
		this.enumType = type;
	}

	public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
	{
		return destType == typeof(string);
	}

	public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
	{
		FieldInfo field = null;
		try
		{
			// GetName returns null for a value with no matching member, such as combined flags,
			// and GetField then throws, so such values show as their ToString text.
			field = this.enumType.GetField(Enum.GetName(this.enumType, value));
		}
		catch (Exception)
		{
			return value.ToString();
		}
		DescriptionAttribute descriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
		string result;
		if (descriptionAttribute != null)
		{
			result = descriptionAttribute.Description;
		}
		else
		{
			result = value.ToString();
		}
		return result;
	}

	public override bool CanConvertFrom(ITypeDescriptorContext context, Type srcType)
	{
		return srcType == typeof(string);
	}

	public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
	{
		foreach (FieldInfo field in this.enumType.GetFields())
		{
			DescriptionAttribute descriptionAttribute = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
			if (descriptionAttribute != null && (string)value == descriptionAttribute.Description)
			{
				return Enum.Parse(this.enumType, field.Name);
			}
		}
		// Text that matches no description is parsed as a member name, and Enum.Parse throws if
		// that fails too.
		return Enum.Parse(this.enumType, (string)value);
	}
}
