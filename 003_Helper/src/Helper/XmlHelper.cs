/*
 * Converts between XDocument and XmlDocument and reads, parses and writes values of LINQ to XML
 * elements. Reading is layered: out-parameter primitives (GetUniqueElement, GetAttribute, GetText)
 * report presence without throwing, strict getters built on them throw XmlException when a value
 * is missing, and typed getters parse that text. The Try variants check their arguments, then call
 * the supplied callback only when a value is present and parses, and otherwise return silently.
 * Blank or whitespace-only attributes and texts count as missing throughout.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using prilaTor.Extensions;

namespace prilaTor.Helper
{
	public static class XmlHelper
	{
		/// <summary>
		/// https://blogs.msdn.microsoft.com/xmlteam/2006/10/23/using-net-framework-3-xlinq-with-system-xml-xmldocument/
		/// </summary>
		public static XmlDocument ToXmlDocument(XDocument xDocument)
		{
			// The reader is disposed once loading finishes, and the new XmlDocument holds its own
			// nodes built from the reader.
			var xmlDocument = new XmlDocument();
			using (var xmlReader = xDocument.CreateReader())
			{
				xmlDocument.Load(xmlReader);
			}
			return xmlDocument;
		}

		/// <summary>
		/// https://blogs.msdn.microsoft.com/xmlteam/2006/10/23/using-net-framework-3-xlinq-with-system-xml-xmldocument/
		/// </summary>
		public static XDocument ToXDocument(XmlDocument xmlDocument)
		{
			using (var xmlNodeReader = new XmlNodeReader(xmlDocument))
			{
				// Positions the reader on the first content node before XDocument.Load reads from
				// it.
				xmlNodeReader.MoveToContent();
				return XDocument.Load(xmlNodeReader);
			}
		}

		/// <summary>
		/// A new document is created on each access, so changes to one never show up in the next.
		/// </summary>
		public static XDocument NewXDocument => new XDocument { Declaration = new XDeclaration("1.0", "utf-8", "yes") };

		/// <summary>
		/// Returns the element unchanged so the check can be chained. A null element throws
		/// ArgumentException whose message is the literal text elementName; the name test compares
		/// only LocalName, case-sensitively, and ignores the namespace.
		/// </summary>
		public static XElement CheckNotNullAndEqualsName(XElement xElement, string elementName)
		{
			if (xElement == null)
			{
				throw new ArgumentException(@"elementName");
			}

			if (!elementName.Equals(xElement.Name.LocalName))
			{
				throw new XmlException(@"expected elementname '" + elementName + @"' but was '" + xElement.Name.LocalName + @"'");
			}

			return xElement;
		}

		public static XElement GetRootElement(XDocument xDocument, string rootElementName)
		{
			// A document without a root passes null on, which CheckNotNullAndEqualsName turns into
			// an ArgumentException.
			if (xDocument == null)
			{
				throw new ArgumentException(@"xDocument");
			}

			return CheckNotNullAndEqualsName(xDocument.Root, rootElementName);
		}

		/// <summary>
		/// Looks only at direct children whose name matches elementName with no namespace. For zero
		/// matches notFound is true, for two or more multipleFound is true, and in both cases
		/// element stays null.
		/// </summary>
		public static void GetUniqueElement(
			XElement parentElement,
			string elementName,
			out XElement element,
			out bool notFound,
			out bool multipleFound)
		{
			element = null;

			var list = parentElement.Elements(elementName).ToList();

			notFound = list.Count == 0;
			multipleFound = list.Count > 1;

			if (!notFound && !multipleFound)
			{
				element = list.First();
			}
		}

		/// <summary>
		/// Throwing form of the lookup above; it returns only when exactly one matching child
		/// exists.
		/// </summary>
		public static XElement GetUniqueElement(XElement parentElement, string elementName)
		{
			GetUniqueElement(
				parentElement,
				elementName,
				out var childElement,
				out var notFound,
				out var multipleFound);

			if (notFound)
			{
				throw new XmlException(@"could not find child element '" + elementName + @"' of element " + parentElement.Name.LocalName);
			}

			if (multipleFound)
			{
				throw new XmlException(@"found multiple child elements '" + elementName + @"' in element " + parentElement.Name.LocalName);
			}

			return childElement;
		}

		/// <summary>
		/// An attribute that exists but holds only whitespace is treated as absent, so hasAttribute
		/// is false and value null.
		/// </summary>
		public static void GetAttribute(
			XElement element,
			string attributeName,
			out bool hasAttribute,
			out string value)
		{
			hasAttribute = false;
			value = null;

			var xAttribute = element.Attribute(attributeName);

			if (string.IsNullOrWhiteSpace(xAttribute?.Value))
			{
				return;
			}

			hasAttribute = true;
			value = xAttribute.Value;
		}

		/// <summary>
		/// Missing and blank attributes both throw XmlException, so the result is never null or
		/// blank.
		/// </summary>
		public static string GetAttributeAsString(XElement element, string attributeName)
		{
			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				throw new XmlException("element '" + element.Name.LocalName + "' has no attribute '" + attributeName + "'");
			}

			return stringValue;
		}

		/// <summary>
		/// Parse failures throw XmlException, just as a missing attribute does, so callers see one
		/// exception type.
		/// </summary>
		public static Guid GetAttributeAsGuid(XElement element, string attributeName)
		{
			var stringValue = GetAttributeAsString(element, attributeName);

			if (Guid.TryParse(stringValue, out var guidValue))
			{
				return guidValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable guid value in attribute '" + attributeName + "'");
		}

		/// <summary>
		/// bool.TryParse accepts true or false in any letter case, but not 1 or 0.
		/// </summary>
		public static bool GetAttributeAsBool(XElement element, string attributeName)
		{
			var stringValue = GetAttributeAsString(element, attributeName);

			if (bool.TryParse(stringValue, out var boolValue))
			{
				return boolValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable bool value in attribute '" + attributeName + "'");
		}

		/// <summary>
		/// int.TryParse uses the current culture, so the accepted formats can vary between
		/// machines.
		/// </summary>
		public static int GetAttributeAsInt32(XElement element, string attributeName)
		{
			var stringValue = GetAttributeAsString(element, attributeName);

			if (int.TryParse(stringValue, out var intValue))
			{
				return intValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable integer value in attribute '" + attributeName + "'");
		}

		/// <summary>
		/// Unlike the getters, a missing or blank attribute returns without calling onParseSuccess,
		/// and invalid arguments throw ArgumentException with the parameter name as message.
		/// </summary>
		public static void TryGetAttributeAsString(XElement element, string attributeName, Action<string> onParseSuccess)
		{
			if (element == null)
			{
				throw new ArgumentException(@"element");
			}

			if (string.IsNullOrWhiteSpace(attributeName))
			{
				throw new ArgumentException(@"attributeName");
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException(@"onParseSuccess");
			}

			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				return;
			}

			onParseSuccess.Invoke(stringValue);
		}

		/// <summary>
		/// Text that is present but not a valid bool is ignored silently; the callback runs at most
		/// once, only on a successful parse.
		/// </summary>
		public static void TryGetAttributeAsBool(XElement element, string attributeName, Action<bool> onParseSuccess)
		{
			if (element == null)
			{
				throw new ArgumentException(@"element");
			}

			if (string.IsNullOrWhiteSpace(attributeName))
			{
				throw new ArgumentException(@"attributeName");
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException(@"onParseSuccess");
			}

			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				return;
			}

			if (bool.TryParse(stringValue, out var boolValue))
			{
				onParseSuccess.Invoke(boolValue);
			}
		}

		/// <summary>
		/// Same pattern as the bool variant: the callback runs only for text int.TryParse accepts.
		/// </summary>
		public static void TryGetAttributeAsInt32(XElement element, string attributeName, Action<int> onParseSuccess)
		{
			if (element == null)
			{
				throw new ArgumentException(@"element");
			}

			if (string.IsNullOrWhiteSpace(attributeName))
			{
				throw new ArgumentException(@"attributeName");
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException(@"onParseSuccess");
			}

			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				return;
			}

			if (int.TryParse(stringValue, out var intValue))
			{
				onParseSuccess.Invoke(intValue);
			}
		}

		/// <summary>
		/// Same pattern with long.TryParse, so values beyond the int range are accepted here.
		/// </summary>
		public static void TryGetAttributeAsInt64(XElement element, string attributeName, Action<long> onParseSuccess)
		{
			if (element == null)
			{
				throw new ArgumentException(@"element");
			}

			if (string.IsNullOrWhiteSpace(attributeName))
			{
				throw new ArgumentException(@"attributeName");
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException(@"onParseSuccess");
			}

			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				return;
			}

			if (long.TryParse(stringValue, out var longValue))
			{
				onParseSuccess.Invoke(longValue);
			}
		}

		/// <summary>
		/// Same pattern with Guid.TryParse; unparsable text leaves the caller's state untouched.
		/// </summary>
		public static void TryGetAttributeAsGuid(XElement element, string attributeName, Action<Guid> onParseSuccess)
		{
			if (element == null)
			{
				throw new ArgumentException(@"element");
			}

			if (string.IsNullOrWhiteSpace(attributeName))
			{
				throw new ArgumentException(@"attributeName");
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException(@"onParseSuccess");
			}

			GetAttribute(element, attributeName, out var hasAttribute, out var stringValue);

			if (!hasAttribute)
			{
				return;
			}

			if (Guid.TryParse(stringValue, out var guidValue))
			{
				onParseSuccess.Invoke(guidValue);
			}
		}

		/// <summary>
		/// Requires exactly one direct child of that name; zero and several both give hasText
		/// false, with no way to tell them apart. Value is the concatenated text of the child and
		/// all its descendants.
		/// </summary>
		public static void GetText(XElement element, string nodeName, out bool hasText, out string value)
		{
			hasText = false;
			value = null;

			var list = element.Elements(nodeName).ToList();

			if (list.Count != 1)
			{
				return;
			}

			var childNode = list.First();

			if (string.IsNullOrWhiteSpace(childNode.Value))
			{
				return;
			}

			hasText = true;
			value = childNode.Value;
		}

		/// <summary>
		/// Reads the element's own concatenated text; whitespace-only content counts as no text.
		/// </summary>
		public static void GetText(XElement element, out bool hasText, out string value)
		{
			hasText = false;
			value = null;

			if (string.IsNullOrWhiteSpace(element.Value))
			{
				return;
			}

			hasText = true;
			value = element.Value;
		}

		/// <summary>
		/// Throwing form; the returned text is never null or blank.
		/// </summary>
		public static string GetText(XElement element)
		{
			GetText(element, out var hasText, out var value);

			if (!hasText)
			{
				throw new XmlException("element '" + element.Name.LocalName + "' has no value");
			}

			return value;
		}

		/// <summary>
		/// Each typed getter below reads text through GetText, so a blank element throws the
		/// no-value XmlException before any parse is tried.
		/// </summary>
		public static bool GetTextAsBool(XElement element)
		{
			var text = GetText(element);

			if (bool.TryParse(text, out var boolValue))
			{
				return boolValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable boolean value");
		}

		public static int GetTextAsInt32(XElement element)
		{
			var text = GetText(element);

			if (int.TryParse(text, out var intValue))
			{
				return intValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable int32 value");
		}

		public static long GetTextAsInt64(XElement element)
		{
			var text = GetText(element);

			if (long.TryParse(text, out var longValue))
			{
				return longValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable int64 value");
		}

		/// <summary>
		/// double.TryParse uses the current culture, so the decimal separator depends on the
		/// machine's settings.
		/// </summary>
		public static double GetTextAsDouble(XElement element)
		{
			var text = GetText(element);

			if (double.TryParse(text, out var doubleValue))
			{
				return doubleValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable double value");
		}

		/// <summary>
		/// DateTime.TryParse also depends on the current culture for the order of day, month and
		/// year.
		/// </summary>
		public static DateTime GetTextAsDateTime(XElement element)
		{
			var text = GetText(element);

			if (DateTime.TryParse(text, out var dateTimeValue))
			{
				return dateTimeValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable date value");
		}

		public static Guid GetTextAsGuid(XElement element)
		{
			var text = GetText(element);

			if (Guid.TryParse(text, out var guidValue))
			{
				return guidValue;
			}

			throw new XmlException("element '" + element.Name.LocalName + "' has no parsable guid value");
		}

		/// <summary>
		/// Reverses CreateElementWithBase64Text: aGk= decodes to the UTF-8 bytes of hi. Text that
		/// is not valid Base64 makes Convert.FromBase64String throw FormatException, not
		/// XmlException.
		/// </summary>
		public static string GetBase64TextAsString(XElement element)
		{
			var base64Encoded = GetText(element);

			var base64EncodedBytes = Convert.FromBase64String(base64Encoded);

			return Encoding.UTF8.GetString(base64EncodedBytes);
		}

		/// <summary>
		/// Argument failures throw ArgumentException with no message. Whether the child's text
		/// counts as present is decided by the GetText extension from prilaTor.Extensions, not by
		/// the overloads in this class.
		/// </summary>
		public static void TryParseTextAsString(XElement parentElement, string childElement, Action<string> onParseSuccess)
		{
			if (parentElement == null)
			{
				throw new ArgumentException();
			}

			if (string.IsNullOrWhiteSpace(childElement))
			{
				throw new ArgumentException();
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException();
			}

			parentElement.GetText(childElement, out var hasText, out var value);

			if (!hasText)
			{
				return;
			}

			onParseSuccess.Invoke(value);
		}

		/// <summary>
		/// The callback runs only when that extension reports text and bool.TryParse accepts it;
		/// otherwise the method returns silently.
		/// </summary>
		public static void TryParseTextAsBool(XElement parentElement, string childElement, Action<bool> onParseSuccess)
		{
			if (parentElement == null)
			{
				throw new ArgumentException();
			}

			if (string.IsNullOrWhiteSpace(childElement))
			{
				throw new ArgumentException();
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException();
			}

			parentElement.GetText(childElement, out var hasText, out var value);

			if (!hasText)
			{
				return;
			}

			if (bool.TryParse(value, out var outValue))
			{
				onParseSuccess.Invoke(outValue);
			}
		}

		/// <summary>
		/// Same pattern with int.TryParse; out-of-range numbers are dropped without notice.
		/// </summary>
		public static void TryParseTextAsInt32(XElement parentElement, string childElement, Action<int> onParseSuccess)
		{
			if (parentElement == null)
			{
				throw new ArgumentException();
			}

			if (string.IsNullOrWhiteSpace(childElement))
			{
				throw new ArgumentException();
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException();
			}

			parentElement.GetText(childElement, out var hasText, out var value);

			if (!hasText)
			{
				return;
			}

			if (int.TryParse(value, out var outValue))
			{
				onParseSuccess.Invoke(outValue);
			}
		}

		/// <param name="parentElement"> May not be null</param>
		/// <param name="childElement">May not be null or empty</param>
		public static void TryParseTextAsInt64(XElement parentElement, string childElement, Action<long> onParseSuccess)
		{
			if (parentElement == null)
			{
				throw new ArgumentException();
			}

			if (string.IsNullOrWhiteSpace(childElement))
			{
				throw new ArgumentException();
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException();
			}

			parentElement.GetText(childElement, out var hasText, out var value);

			if (!hasText)
			{
				return;
			}

			if (long.TryParse(value, out var outValue))
			{
				onParseSuccess.Invoke(outValue);
			}
		}

		/// <summary>
		/// Same pattern with Guid.TryParse.
		/// </summary>
		public static void TryParseTextAsGuid(XElement parentElement, string childElement, Action<Guid> onParseSuccess)
		{
			if (parentElement == null)
			{
				throw new ArgumentException();
			}

			if (string.IsNullOrWhiteSpace(childElement))
			{
				throw new ArgumentException();
			}

			if (onParseSuccess == null)
			{
				throw new ArgumentException();
			}

			parentElement.GetText(childElement, out var hasText, out var value);

			if (!hasText)
			{
				return;
			}

			if (Guid.TryParse(value, out var outValue))
			{
				onParseSuccess.Invoke(outValue);
			}
		}

		/// <summary>
		/// Stores toEncode as UTF-8 bytes in Base64, so any characters survive as plain ASCII text.
		/// An empty toEncode gives an element with empty text, which GetBase64TextAsString then
		/// rejects as having no value.
		/// </summary>
		public static XElement CreateElementWithBase64Text(string nodeName, string toEncode)
		{
			if (string.IsNullOrWhiteSpace(nodeName))
			{
				throw new ArgumentException(@"nodeName");
			}

			if (toEncode == null)
			{
				throw new ArgumentException(@"toEncode");
			}

			var result = new XElement(nodeName);

			var base64Encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(toEncode));

			result.Add(base64Encoded);

			return result;
		}

		public static void SaveXml(XDocument document, string path)
		{
			// An existing file is truncated instead of recreated. FileShare.ReadWrite below lets
			// other handles keep reading or writing the file while it is saved.
			var fileMode = File.Exists(path) ? FileMode.Truncate : FileMode.Create;

			using (var streamWriter = new StreamWriter(new FileStream(path, fileMode, FileAccess.Write, FileShare.ReadWrite)))
			{
				document.Save(streamWriter);
			}
		}

		public static void SaveXml(XmlDocument document, string path)
		{
			// Same save procedure for the System.Xml document type.
			var fileMode = File.Exists(path) ? FileMode.Truncate : FileMode.Create;

			using (var streamWriter = new StreamWriter(new FileStream(path, fileMode, FileAccess.Write, FileShare.ReadWrite)))
			{
				document.Save(streamWriter);
			}
		}

		/// <typeparam name="T">enum type</typeparam>
		public static T GetTextAsEnum<T>(XElement element, string nodeName) where T : struct, Enum
		{
			GetText(element, nodeName, out var hasText, out var value);

			if (!hasText)
			{
				throw new XmlException(
					"Element '" + element.Name.LocalName + "' with node '" + nodeName + "' has no text");
			}

			if (Enum.TryParse(value, true, out T enumValue))
			{
				return enumValue;
			}

			throw new ArgumentException("Unable to parse value " + value + " as " + typeof(T).FullName);
		}
	}
}
