/*
 * Checks the XML helpers that read a single child element or a typed attribute, which throw
 * XmlException when the item is missing, repeated or blank. It also saves a document and reloads
 * it by root name.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using prilaTor.Extensions;
using prilaTor.Helper;
using Xunit;

namespace fentaVel.Tests.Helper
{
	public sealed class XmlHelperTests
	{
		[Fact]
		public void XmlHelpers_ReadUniqueElementsAndAttributes_AndSaveReload()
		{
			var id = Guid.NewGuid();
			var root = XElement.Parse($"<Root id='{id}' count='7' blank=' '><One>1</One><Two/><Two/></Root>");

			Assert.Equal(1, root.GetUniqueElement("One").TextAsInt32());
			// Two is there twice and Three not at all, and both cases throw.
			Assert.Throws<XmlException>(() => root.GetUniqueElement("Two"));
			Assert.Throws<XmlException>(() => root.GetUniqueElement("Three"));

			Assert.Equal(id, root.AttributeAsGuid("id"));
			Assert.Equal(7, root.AttributeAsInt32("count"));
			// An attribute whose value is a single space is refused.
			Assert.Throws<XmlException>(() => root.AttributeAsString("blank"));

			var parsed = 0;
			// The parsed value reaches the caller through the callback.
			root.TryParseTextAsInt32("One", v => parsed = v);
			Assert.Equal(1, parsed);

			var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			try
			{
				var document = XmlHelper.NewXDocument;
				document.Add(root);
				document.SaveXml(path);
				Assert.Equal(id, XmlHelper.GetRootElement(XDocument.Load(path), "Root").AttributeAsGuid("id"));
				Assert.Throws<XmlException>(() => XmlHelper.GetRootElement(XDocument.Load(path), "Other"));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
