/*
 * Maps objects to and from XML by reflection. Public fields tagged with DataSourceFieldAttribute
 * become child elements that carry a Value attribute or nested children. Fields tagged with
 * DataSourceListAttribute become a list element holding one item element per entry. XMLStream and
 * ElementName must be set before either call, and both calls rewind the shared stream. LoadObject
 * passes the first element named ElementName to the recursive GetObjectByXmlElement, and
 * SaveObject builds that root from the recursive GetXmlElementListByObject, so the two walkers
 * must use the same element names for saved data to load back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using NLog;
using GarviDex.Common;
using GarviDex.UI;
using ElleLia.Common;
using ElleLia.Security;

namespace GarviDex.DataSource
{
	public class DataSourceXML : DataSourceBase
	{
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
		/// <summary>
		/// Shared by load and save. It must be seekable, and for SaveObject also writable and
		/// resizable, since saving rewinds it and sets its length to zero.
		/// </summary>
		public Stream XMLStream;

		/// <summary>
		/// Name of the root element that SaveObject writes and LoadObject searches for.
		/// </summary>
		public string ElementName;

		public DataSourceXML()
		{
			ElementName = "";
		}

		public override string GetDataSourceName()
		{
			return "XML";
		}

		/// <summary>
		/// Returns the filled paramObject when an element named ElementName is found, true when
		/// none is, and false after an exception is logged, so callers must check the type of the
		/// result.
		/// </summary>
		public override object LoadObject(object paramObject)
		{
			object result;
			try
			{
				XMLStream.Seek(0L, SeekOrigin.Begin);
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, Load does not fetch external resources that the XML refers to.
				xmlDocument.XmlResolver = null;
				// A load failure is caught here and leaves the document empty, so the search below
				// finds nothing and the method returns true.
				try
				{
					xmlDocument.Load(XMLStream);
				}
				catch
				{
				}
				// Only the first match is used, because the return inside the loop ends the
				// search.
				foreach (XmlElement paramXmlElement in xmlDocument.GetElementsByTagName(ElementName))
				{
					result = GetObjectByXmlElement(paramObject, paramXmlElement, xmlDocument);
				    return result;
				}
			    result = true;
			}
			catch (Exception exception)
			{
				RLogger.Log(LogLevel.Error, exception);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes the object as the only root element and replaces whatever the stream held.
		/// Exceptions are not caught here and reach the caller; on success the result is always
		/// true.
		/// </summary>
		public override object SaveObject(object paramObject)
		{
			XMLStream.Seek(0L, SeekOrigin.Begin);
			XMLStream.SetLength(0L);
			XmlDocument xmlDocument = new XmlDocument();
			XmlElement xmlElement = xmlDocument.CreateElement(ElementName);
			List<XmlElement> xmlElementListByObject = GetXmlElementListByObject(paramObject, xmlDocument);
			foreach (XmlElement child in xmlElementListByObject)
			{
				xmlElement.AppendChild(child);
			}
			xmlDocument.AppendChild(xmlElement);
			xmlDocument.Save(XMLStream);
			return true;
		}

		/// <summary>
		/// Fills paramObject in place and returns it. Each matching child element is applied in
		/// document order, so with duplicate names the last one wins, and a field with no matching
		/// child keeps its current value. Every child node is cast to XmlElement, so a text or
		/// comment child raises InvalidCastException.
		/// </summary>
		private object GetObjectByXmlElement(object paramObject, XmlElement paramXmlElement, XmlDocument paramXmlDocument)
		{
			Type type = paramObject.GetType();
			if (!type.IsClass)
			{
				throw new ArgumentException("!T.IsClass");
			}
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				DataSourceFieldAttribute objectAttribute = AttributeWorks<DataSourceFieldAttribute>.GetObjectAttribute(fieldInfo);
				if (objectAttribute != null)
				{
					foreach (object obj in paramXmlElement.ChildNodes)
					{
						XmlElement xmlElement = (XmlElement)obj;
						if (xmlElement.Name == objectAttribute.DirectoryFieldName)
						{
							// Nested object: a fresh ItemType instance is filled from the
							// element's children. A null field that was saved as an empty element
							// therefore comes back as an instance with default field values.
							if (objectAttribute.ItemType != null)
							{
								object fieldValue = Activator.CreateInstance(objectAttribute.ItemType);
								fieldValue = GetObjectByXmlElement(fieldValue, xmlElement, paramXmlDocument);
								fieldInfo.SetValue(paramObject, fieldValue);
							}
							else
							{
								// For a bool field, Value="True" becomes true through
								// Convert.ChangeType. The marker "nullvalue" written by
								// GetXmlElementListByObject stores null instead, so a string field
								// holding exactly that text also reads back as null.
								object value = xmlElement.GetAttribute("Value");
							    if ("nullvalue".Equals(value))
							    {
							        value = null;
							    }
							    else
							    {
							        value = Convert.ChangeType(value, fieldInfo.FieldType);
							    }
							    fieldInfo.SetValue(paramObject, value);
							}
						}
					}
				}
				DataSourceListAttribute listAttribute = AttributeWorks<DataSourceListAttribute>.GetObjectAttribute(fieldInfo);
				if (listAttribute != null)
				{
					// Behaves like a foreach over ChildNodes, written out with a manual enumerator
					// that is disposed when it supports IDisposable.
					IEnumerator enumerator = paramXmlElement.ChildNodes.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							XmlElement listElement = (XmlElement)enumerator.Current;
							if (listElement.Name == listAttribute.DirectoryListName)
							{
								// ListType is built with its parameterless constructor and filled
								// through its public Add method, found by name. Child elements not
								// named DirectoryItemName are skipped.
								object list = Activator.CreateInstance(listAttribute.ListType);
								MethodInfo method = listAttribute.ListType.GetMethod("Add");
								foreach (object childNode in listElement.ChildNodes)
								{
									XmlElement itemElement = (XmlElement)childNode;
									if (itemElement.Name == listAttribute.DirectoryItemName)
									{
										object item = Activator.CreateInstance(listAttribute.ItemType);
										item = GetObjectByXmlElement(item, itemElement, paramXmlDocument);
										object[] parameters = new object[]
										{
											item
										};
										method.Invoke(list, parameters);
									}
								}
								// The new list replaces the field's value; if several list
								// elements match, the last one wins.
								fieldInfo.SetValue(paramObject, list);
							}
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
			}
			return paramObject;
		}

		/// <summary>
		/// Builds one unattached element per mapped public field, in the order GetFields returns
		/// them, and the caller appends them to a parent. A field that carries both attributes
		/// yields both elements.
		/// </summary>
		private List<XmlElement> GetXmlElementListByObject(object paramObject, XmlDocument paramXmlDocument)
		{
			Type type = paramObject.GetType();
			if (!type.IsClass)
			{
				throw new ArgumentException("!T.IsClass");
			}
			List<XmlElement> list = new List<XmlElement>();
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				DataSourceFieldAttribute objectAttribute = AttributeWorks<DataSourceFieldAttribute>.GetObjectAttribute(fieldInfo);
				if (objectAttribute != null)
				{
					XmlElement xmlElement = paramXmlDocument.CreateElement(objectAttribute.DirectoryFieldName);
					if (objectAttribute.ItemType != null)
					{
						object fieldValue = fieldInfo.GetValue(paramObject);
						// A null nested object becomes an empty element rather than being left
						// out.
						List<XmlElement> xmlElementListByObject = fieldValue == null ? new List<XmlElement>() : GetXmlElementListByObject(fieldValue, paramXmlDocument);
						foreach (XmlElement child in xmlElementListByObject)
						{
							xmlElement.AppendChild(child);
						}
					}
					else
					{
						// Null is written as the marker that GetObjectByXmlElement maps back to
						// null. Other values use Convert.ToString and must parse back through
						// Convert.ChangeType to the field type.
						string text = "nullvalue";
						if (fieldInfo.GetValue(paramObject) != null)
						{
							text = Convert.ToString(fieldInfo.GetValue(paramObject));
						}
						xmlElement.SetAttribute("Value", text);
					}
					list.Add(xmlElement);
				}
				DataSourceListAttribute listAttribute = AttributeWorks<DataSourceListAttribute>.GetObjectAttribute(fieldInfo);
				if (listAttribute != null)
				{
					XmlElement listElement = paramXmlDocument.CreateElement(listAttribute.DirectoryListName);
					// The field value is cast to the non-generic ICollection and copied into an
					// ArrayList before the walk; a null list writes an empty list element.
					foreach (object obj in new ArrayList((ICollection)fieldInfo.GetValue(paramObject) ?? new ArrayList()))
					{
						XmlElement itemElement = paramXmlDocument.CreateElement(listAttribute.DirectoryItemName);
						List<XmlElement> itemChildren = GetXmlElementListByObject(obj, paramXmlDocument);
						foreach (XmlElement itemChild in itemChildren)
						{
							itemElement.AppendChild(itemChild);
						}
						listElement.AppendChild(itemElement);
					}
					list.Add(listElement);
				}
			}
			return list;
		}
	}
}
