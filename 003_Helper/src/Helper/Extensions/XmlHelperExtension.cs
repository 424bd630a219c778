/*
 * Extension-method facade over XmlHelper for both LINQ to XML and XmlDocument. It covers saving,
 * converting between the two document models, and reading elements, attributes and text, and every
 * member forwards unchanged. By signature the readers come in three styles: out-parameter forms
 * that report presence, direct typed readers, and Try forms that hand a value to a callback.
 * Extension names drop XmlHelper's Get prefix, so AttributeAsString calls GetAttributeAsString.
 */
using System;
using System.Xml;
using System.Xml.Linq;

// ReSharper disable once CheckNamespace
namespace prilaTor.Extensions
{
  public static class XmlHelperExtension
  {
    /// <summary>
    /// The two SaveXml overloads let either document model be passed with a target path through the
    /// same call.
    /// </summary>
    public static void SaveXml(this XDocument document, string path)
    {
      Helper.XmlHelper.SaveXml(document, path);
    }

    public static void SaveXml(this XmlDocument document, string path)
    {
      Helper.XmlHelper.SaveXml(document, path);
    }

    /// <summary>
    /// ToXmlDocument and ToXDocument convert in opposite directions between the two DOM APIs.
    /// </summary>
    public static XmlDocument ToXmlDocument(this XDocument xDocument)
    {
      return Helper.XmlHelper.ToXmlDocument(xDocument);
    }

    public static XDocument ToXDocument(this XmlDocument xmlDocument)
    {
      return Helper.XmlHelper.ToXDocument(xmlDocument);
    }

    /// <summary>
    /// Returns only the unique nodes
    /// </summary>
    public static void GetUniqueElement(this XElement parentElement, string elementName, out XElement element, out bool notFound, out bool multipleFound)
    {
      // The out-parameter form tells a missing child apart from several same-named children, which
      // the single-return overload below cannot express in its signature.
      Helper.XmlHelper.GetUniqueElement(parentElement, elementName, out element, out notFound, out multipleFound);
    }

    public static XElement GetUniqueElement(this XElement parentElement, string elementName)
    {
      return Helper.XmlHelper.GetUniqueElement(parentElement, elementName);
    }

    /// <summary>
    /// Reports presence through hasAttribute as well as the value, so a caller can tell a missing
    /// attribute from one that is present.
    /// </summary>
    public static void GetAttribute(this XElement element, string attributeName, out bool hasAttribute, out string value)
    {
      Helper.XmlHelper.GetAttribute(element, attributeName, out hasAttribute, out value);
    }

    /// <summary>
    /// The AttributeAs readers take the name of an attribute on element itself and return the typed
    /// value directly, with no presence flag.
    /// </summary>
    public static string AttributeAsString(this XElement element, string attributeName)
    {
      return Helper.XmlHelper.GetAttributeAsString(element, attributeName);
    }

    public static Guid AttributeAsGuid(this XElement element, string attributeName)
    {
      return Helper.XmlHelper.GetAttributeAsGuid(element, attributeName);
    }

    public static bool AttributeAsBool(this XElement element, string attributeName)
    {
      return Helper.XmlHelper.GetAttributeAsBool(element, attributeName);
    }

    public static int AttributeAsInt32(this XElement element, string attributeName)
    {
      return Helper.XmlHelper.GetAttributeAsInt32(element, attributeName);
    }

    /// <summary>
    /// The TryGetAttribute forms take a callback instead of returning a value; onParseSuccess is
    /// passed straight to XmlHelper, which decides when it runs.
    /// </summary>
    public static void TryGetAttributeAsString(this XElement element, string attributeName, Action<string> onParseSuccess)
    {
      Helper.XmlHelper.TryGetAttributeAsString(element, attributeName, onParseSuccess);
    }

    public static void TryGetAttributeAsBool(this XElement element, string attributeName, Action<bool> onParseSuccess)
    {
      Helper.XmlHelper.TryGetAttributeAsBool(element, attributeName, onParseSuccess);
    }

    public static void TryGetAttributeAsInt32(this XElement element, string attributeName, Action<int> onParseSuccess)
    {
      Helper.XmlHelper.TryGetAttributeAsInt32(element, attributeName, onParseSuccess);
    }

    public static void TryGetAttributeAsInt64(this XElement element, string attributeName, Action<long> onParseSuccess)
    {
      Helper.XmlHelper.TryGetAttributeAsInt64(element, attributeName, onParseSuccess);
    }

    public static void TryGetAttributeAsGuid(this XElement element, string attributeName, Action<Guid> onParseSuccess)
    {
      Helper.XmlHelper.TryGetAttributeAsGuid(element, attributeName, onParseSuccess);
    }

    /// <summary>
    /// Reads the text of the child named nodeName; the overload below reads element's own text.
    /// </summary>
    public static void GetText(this XElement element, string nodeName, out bool hasText, out string value)
    {
      Helper.XmlHelper.GetText(element, nodeName, out hasText, out value);
    }

    public static void GetText(this XElement element, out bool hasText, out string value)
    {
      Helper.XmlHelper.GetText(element, out hasText, out value);
    }

    public static string TextAsString(this XElement element)
    {
      // TextAsString maps to XmlHelper.GetText, not to a GetTextAsString method.
      return Helper.XmlHelper.GetText(element);
    }

    public static bool TextAsBool(this XElement element)
    {
      return Helper.XmlHelper.GetTextAsBool(element);
    }

    public static int TextAsInt32(this XElement element)
    {
      return Helper.XmlHelper.GetTextAsInt32(element);
    }

    public static long TextAsInt64(this XElement element)
    {
      return Helper.XmlHelper.GetTextAsInt64(element);
    }

    public static DateTime TextAsDateTime(this XElement element)
    {
      return Helper.XmlHelper.GetTextAsDateTime(element);
    }

    public static Guid TextAsGuid(this XElement element)
    {
      return Helper.XmlHelper.GetTextAsGuid(element);
    }

    public static string Base64TextAsString(this XElement element)
    {
      return Helper.XmlHelper.GetBase64TextAsString(element);
    }

    /// <summary>
    /// The TryParseText forms differ from the TextAs readers: they take the parent plus a child
    /// element's name and report through a callback.
    /// </summary>
    public static void TryParseTextAsString(this XElement parentElement, string childElement, Action<string> onParseSuccess)
    {
      Helper.XmlHelper.TryParseTextAsString(parentElement, childElement, onParseSuccess);
    }

    public static void TryParseTextAsBool(this XElement parentElement, string childElement, Action<bool> onParseSuccess)
    {
      Helper.XmlHelper.TryParseTextAsBool(parentElement, childElement, onParseSuccess);
    }

    public static void TryParseTextAsInt32(this XElement parentElement, string childElement, Action<int> onParseSuccess)
    {
      Helper.XmlHelper.TryParseTextAsInt32(parentElement, childElement, onParseSuccess);
    }

    public static void TryParseTextAsInt64(this XElement parentElement, string childElement, Action<long> onParseSuccess)
    {
      Helper.XmlHelper.TryParseTextAsInt64(parentElement, childElement, onParseSuccess);
    }

    public static void TryParseTextAsGuid(this XElement parentElement, string childElement, Action<Guid> onParseSuccess)
    {
      Helper.XmlHelper.TryParseTextAsGuid(parentElement, childElement, onParseSuccess);
    }
  }
}
