/*
 * Loads an XML document and reads values from one node chosen by an XPath expression: element
 * texts, attribute values, or one delimited row of attributes per matching element. Load must run
 * before any reader method, since they all query m_Doc. SetNS is optional and, once set, resolves
 * prefixes in those expressions. Name lists are comma-separated and matched exactly, without
 * trimming.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Specialized;

namespace TALDAREN.Utils
{
	/// <summary>
	/// Summary description for XMLHelper.
	/// </summary>
	public class XmlHelper
	{
		public XmlDocument				m_Doc;
		public XmlNamespaceManager		m_nsMgr;


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public XmlHelper()
		{
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public void SetNS( XmlNamespaceManager nsMgr )
		{
			m_nsMgr   = nsMgr;
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public bool Load( string sXmlPath )
		{
			bool Result = true;
			
			m_Doc   = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			m_Doc.XmlResolver = null;

			try
			{
				// Only XML errors and a missing file return false. Others, such as a missing
				// directory or denied access, propagate to the caller.
				m_Doc.Load( sXmlPath );
			}
			catch ( XmlException )
			{
				Result = false;
			}
			catch ( FileNotFoundException )
			{
				Result = false;
			}

			return( Result );
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public string[] GetNodeElementInfo( string sSglNode, string sEltNames )
		{
			string	sDelim		= ",";
			char[]	chDelimiter	= sDelim.ToCharArray();
			
			string[]	EltNames    = sEltNames.Split( chDelimiter );
			// Slots follow the order of the names. A name with no matching element leaves null,
			// and an empty element gives "". Example: names "Name,Size" over an Item node holding
			// Name with text a and an empty Size give ["a", ""].
			string[]	Info        = new string[EltNames.Length];

			XmlNode		Node;

			if( m_nsMgr == null )
			{
				Node		= m_Doc.SelectSingleNode( sSglNode );
			}
			else
			{
				Node		= m_Doc.SelectSingleNode( sSglNode, m_nsMgr );
			}
						
			if( Node != null )
			{
				XmlNodeReader	Reader	= new XmlNodeReader( Node );

				// The reader starts on the selected node itself and then walks its descendants, so
				// the node can match too. A repeated element name keeps the last value read.
				while( Reader.Read() )
				{
					if( Reader.NodeType == XmlNodeType.Element )
					{
						for( int i=0; i<EltNames.Length; i++ )
						{
							if( Reader.Name == EltNames[i] )
							{
								if( Reader.IsEmptyElement )
								{
									Info[i]     = "";
								}
								else
								{
									Info[i]     = Reader.ReadString();
								}
							}
						}
					}
				}

				Reader.Close();
			}
			
			return( Info );
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public string[] GetNodeElementInfoDump( string sSglNode, string sEltNames )
		{
			string	sDelim		= ",";
			char[]	chDelimiter	= sDelim.ToCharArray();

			string[]	EltNames    = sEltNames.Split( chDelimiter );

			StringCollection	Info		= new StringCollection();
			XmlNode				Node;

			if( m_nsMgr == null )
			{
				Node		= m_Doc.SelectSingleNode( sSglNode );
			}
			else
			{
				Node		= m_Doc.SelectSingleNode( sSglNode, m_nsMgr );
			}

			if( Node != null )
			{
				XmlNodeReader	Reader	= new XmlNodeReader( Node );
				string			Value;

				while( Reader.Read() )
				{
					if( Reader.NodeType == XmlNodeType.Element )
					{
						for( int i=0; i<EltNames.Length; i++ )
						{
							if( Reader.Name == EltNames[i] )
							{
								// Every matching element in document order contributes its text,
								// and empty texts are dropped. The array length therefore depends
								// on the content, not on the number of names.
								Value = Reader.ReadString();

								if( Value != "" )
								{
									Info.Add( Value );
								}
							}
						}
					}
				}

				Reader.Close();
			}

			string[]	InfoArr = new String[Info.Count];

			Info.CopyTo( InfoArr, 0 );

			return( InfoArr );
		}


		// -----------------------------------------------------------------
		// -----------------------------------------------------------------
		public string[] GetNodeElementAttrib( string sSglNode, string sAttribNames )
		{
			string      sDelim          = ",";
			char[]      chDelimiter     = sDelim.ToCharArray();
			
			string[]	AttribNames     = sAttribNames.Split( chDelimiter );
			string[]	Attribs         = new string[AttribNames.Length];

			XmlNode     Node;

			if( m_nsMgr == null )
			{
				Node		= m_Doc.SelectSingleNode( sSglNode );
			}
			else
			{
				Node		= m_Doc.SelectSingleNode( sSglNode, m_nsMgr );
			}

			if( Node != null )
			{
				XmlNodeReader	Reader	= new XmlNodeReader( Node );

				// MoveToContent lands on the selected element, so only its own attributes are
				// read. Missing attributes leave null.
				Reader.MoveToContent();

				for( int i=0; i<AttribNames.Length; i++ )
				{
					if( Reader.MoveToAttribute( AttribNames[i] ))
					{
						// An attribute value may come in several parts, and each overwrites the
						// slot, with entity references contributing their name. The last part
						// wins.
						while( Reader.ReadAttributeValue() )
						{
							if( Reader.NodeType == XmlNodeType.EntityReference)
							{
								Attribs[i]  = Reader.Name;
							}
							else
							{
								Attribs[i]  = Reader.Value;
							}
						}
					}
				}

				Reader.Close();
			}

			return( Attribs );
		}


        // -----------------------------------------------------------------
        // -----------------------------------------------------------------
        public string[] GetNodeElementAttribInfoDump( string sSglNode, string sEltName, string sAttribNames,
							                          string sDefValues, string sDelim )
        {
			string      ElementDelim      = ",";
			char[]      chDelimiter       = ElementDelim.ToCharArray();
			// DefValues pair with AttribNames by position and need an entry for every attribute
			// that can be missing. sDelim joins the fields of one row.
			string[]	AttribNames       = sAttribNames.Split( chDelimiter );
			string[]	DefValues         = sDefValues.Split( chDelimiter );
			
			StringCollection	Info		= new StringCollection();
			XmlNode				Node;

			if( m_nsMgr == null )
			{
				Node		= m_Doc.SelectSingleNode( sSglNode );
			}
			else
			{
				Node		= m_Doc.SelectSingleNode( sSglNode, m_nsMgr );
			}

			if( Node != null )
			{
				XmlNodeReader	Reader		= new XmlNodeReader( Node );
				string			Value;
				string			Attrib;
				int				AttLen;

				Reader.MoveToContent();

				// After MoveToContent, the first Read moves past the selected node, so only its
				// descendants named sEltName produce rows.
				while( Reader.Read() )
				{
					Value	= "";
					Attrib	= "";

					if( Reader.NodeType == XmlNodeType.Element &&
						Reader.Name     == sEltName )
					{
						AttLen  = AttribNames.Length;

						for( int i=0; i<AttLen; i++ )
						{
							if( Reader.MoveToAttribute( AttribNames[i] ))
							{
								while( Reader.ReadAttributeValue() )
								{
									Attrib   = Reader.Value;
								}

								Value   += Attrib;
							}
							else
							{
								// Example: names "id,kind", defaults "0,none" and sDelim "|" turn
								// a row element with only id="5" into "5|none".
								Value   += DefValues[i];
							}

							Value   += sDelim;
						}

						// Drops the delimiter appended after the last field.
						Value   = Value.Substring( 0, Value.Length - sDelim.Length );

						Info.Add( Value );
					}
				}

				Reader.Close();
			}
			
			string[]	InfoArr = new String[Info.Count];

			Info.CopyTo( InfoArr, 0 );

			return( InfoArr );
		}
    }
}
