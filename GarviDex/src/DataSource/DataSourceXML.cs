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
		public Stream XMLStream;

		public string ElementName;

		public DataSourceXML()
		{
			ElementName = "";
		}

		public override string GetDataSourceName()
		{
			return "XML";
		}

		public override object LoadObject(object paramObject)
		{
			object result;
			try
			{
				XMLStream.Seek(0L, SeekOrigin.Begin);
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				try
				{
					xmlDocument.Load(XMLStream);
				}
				catch
				{
				}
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
							if (objectAttribute.ItemType != null)
							{
								object paramXmlElement2 = Activator.CreateInstance(objectAttribute.ItemType);
								paramXmlElement2 = GetObjectByXmlElement(paramXmlElement2, xmlElement, paramXmlDocument);
								fieldInfo.SetValue(paramObject, paramXmlElement2);
							}
							else
							{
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
				DataSourceListAttribute objectAttribute2 = AttributeWorks<DataSourceListAttribute>.GetObjectAttribute(fieldInfo);
				if (objectAttribute2 != null)
				{
					using (IDisposable enumerator2 = paramXmlElement.ChildNodes.GetEnumerator() as IDisposable)
					{
					}
					IEnumerator enumerator = paramXmlElement.ChildNodes.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							XmlElement xmlElement2 = (XmlElement)enumerator.Current;
							if (xmlElement2.Name == objectAttribute2.DirectoryListName)
							{
								object obj2 = Activator.CreateInstance(objectAttribute2.ListType);
								MethodInfo method = objectAttribute2.ListType.GetMethod("Add");
								foreach (object obj3 in xmlElement2.ChildNodes)
								{
									XmlElement xmlElement3 = (XmlElement)obj3;
									if (xmlElement3.Name == objectAttribute2.DirectoryItemName)
									{
										object obj4 = Activator.CreateInstance(objectAttribute2.ItemType);
										obj4 = GetObjectByXmlElement(obj4, xmlElement3, paramXmlDocument);
										object[] parameters = new object[]
										{
											obj4
										};
										method.Invoke(obj2, parameters);
									}
								}
								fieldInfo.SetValue(paramObject, obj2);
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
						List<XmlElement> xmlElementListByObject = fieldValue == null ? new List<XmlElement>() : GetXmlElementListByObject(fieldValue, paramXmlDocument);
						foreach (XmlElement child in xmlElementListByObject)
						{
							xmlElement.AppendChild(child);
						}
					}
					else
					{
						string text = "nullvalue";
						if (fieldInfo.GetValue(paramObject) != null)
						{
							text = Convert.ToString(fieldInfo.GetValue(paramObject));
						}
						xmlElement.SetAttribute("Value", text);
					}
					list.Add(xmlElement);
				}
				DataSourceListAttribute objectAttribute2 = AttributeWorks<DataSourceListAttribute>.GetObjectAttribute(fieldInfo);
				if (objectAttribute2 != null)
				{
					XmlElement xmlElement2 = paramXmlDocument.CreateElement(objectAttribute2.DirectoryListName);
					foreach (object obj in new ArrayList((ICollection)fieldInfo.GetValue(paramObject) ?? new ArrayList()))
					{
						XmlElement xmlElement3 = paramXmlDocument.CreateElement(objectAttribute2.DirectoryItemName);
						List<XmlElement> xmlElementListByObject2 = GetXmlElementListByObject(obj, paramXmlDocument);
						foreach (XmlElement child2 in xmlElementListByObject2)
						{
							xmlElement3.AppendChild(child2);
						}
						xmlElement2.AppendChild(xmlElement3);
					}
					list.Add(xmlElement2);
				}
			}
			return list;
		}
	}
}
