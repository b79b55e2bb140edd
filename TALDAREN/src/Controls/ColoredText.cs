/*
 * Pairs a string with a foreground color and an optional background; each constructor first resets
 * the fields to empty text, black on white.
 */
using System;
using System.Drawing;

namespace TALDAREN.Controls
{
	public class ColoredText
	{
		public String	m_sText;
		public Color	m_Fore;
		public Color	m_Back;
		public Boolean	m_bJustFore;

		public ColoredText(String sText, Color clrFore, Color clrBack)
		{
			Initialize();

			m_sText		= sText;
			m_Fore		= clrFore;
			m_Back		= clrBack;
		}

		public ColoredText(String sText, Color clrFore)
		{
			Initialize();

			m_sText		= sText;
			m_Fore		= clrFore;
			// Marks that no background was given; m_Back stays white.
			m_bJustFore	= true;
		}

		public void Initialize()
		{
			m_sText		= "";
			m_Fore		= Color.Black;
			m_Back		= Color.White;
			m_bJustFore	= false;
		}
	}
}
