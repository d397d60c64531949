/*
 * Turns Genre values into readable labels, spelling out the four whose member names lack spaces or
 * punctuation.
 */
using System;
using PrideRel.Core.Enums;

namespace PrideRel.Core.ExtensionMethods.EnumExtensionMethods
{
	public static class GenreExtensionMethods
	{
		public static String DisplayText(this Genre genre)
		{
			switch (genre)
			{
				case Genre.NotYetSpecified:
					return "Not Yet Specified";
				case Genre.SF:
					return "Science Fiction";
				case Genre.PostApocalyptic:
					return "Post-Apocalyptic";
				case Genre.YouCantLabelMe:
					return "You Can't Label Me";
			}

			// Every other genre uses its member name; an unnamed integer value prints as digits.
			return genre.ToString();
		}
	}
}
