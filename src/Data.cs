/*
 * Turns compact field descriptors into typed DataTable columns. Each descriptor is a tab-separated
 * line of name, type text, optional caption and, in a fifth field, an optional column expression.
 * The type text is either a key of Domain, which is swapped for its mapped text, or a literal such
 * as "varchar(5)". AddTableColumns cuts that text into a base type, a length and a default value.
 * It then maps the base type through myFieldType to the column's DataType, MaxLength and
 * DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Altetro
{
	public class Data
	{
		/// <summary>
		/// Member names are the base types the parser accepts; matching ignores case, so "varchar"
		/// and "VARCHAR" both map here.
		/// </summary>
		public enum myFieldType 
		{
			CHAR, DATE, DOUBLE, SMALLINT, INTEGER, VARCHAR, BLOB, TIMESTAMP, BOOLEAN
		}

       
        /// <summary>
        /// Keys are matched exactly, with case, against the second descriptor field; the mapped
        /// text is then parsed as if it had been written in the descriptor itself.
        /// </summary>
        public static Dictionary<string, string> Domain = new Dictionary<string, string>
        {
            {"VC", "CHAR 8"},
            {"ID", "INTEGER"},
            {"NAZIV_2", "CHAR  25"},
            {"GRAD", "CHAR  25"},
            {"ADR", "CHAR  35"},
            {"OIB", "CHAR 12"},
            {"DUI", "DATE"},
            {"DATUM", "DATE"},
            {"DAT", "DATE"},
            {"PPO", "SMALLINT"},
            {"POZIV", "CHAR 30"},
            {"BR_RACUNA", "CHAR  15"},
            {"DAT_RADA", "DATE"},
            {"VRSIF", "CHAR 15"},
            {"POSEBNI","BOOLEAN"},
            {"ZCPORLIST", "if( (select cast(substring(posebni from 1 for 1) as INT) from nacin) = 1,CHAR 2, NAN)"},
            {"ZCPOREZ","if( (select cast(substring(posebni from 1 for 1) as INT) from nacin) = 1,CHAR 4, NAN)"},
            {"CLASS_TYPE", "CHAR 5 DEFAULT  'TEXT' "},
            {"DEVIZE","BOOLEAN"},
            {"KUPACDVBROJ","if( (select cast(substring(devize from 1 for 1) as INT) from nacin) = 1,CHAR 20 , NAN)"},
            {"DOBAVLJACDVBROJ","if( (select cast(substring(devize from 1 for 1) as INT) from nacin) = 1,CHAR 20, NAN)"},
            {"TIP_ZEM","CHAR 8 DEFAULT ''  "},
            {"JC","DOUBLE PRECISION DEFAULT 0.00 SIZE 8"},
            {"IX","DOUBLE PRECISION DEFAULT 0.00 SIZE 8"},
            {"KARTASTARA","if( (select cast(substring(posebni from 1 for 1) as INT) from nacin) = 1,CHAR 20,NAN)"},
            {"KARTANOVA","if( (select cast(substring(posebni from 1 for 1) as INT) from nacin) = 1,CHAR 20, NAN)  "},
            {"PARENT","CHAR  4 DEFAULT '0000' "},
            {"POREZ_ID","CHAR 1 SIZE 34"},
            {"ZAKLJ","BOOLEAN"},
            {"CIJENA","DOUBLE PRECISION DEFAULT 0.00 SIZE 8"},
            {"ARHIVA","varchar(10) DEFAULT \"\""},
            {"KUNA","double precision DEFAULT  \"1.00\""},

        };
         
        public static void AddTableColumns(DataTable Table, String[] Polje)
		{
			// Captured before the loop so that column nC + i is the one added on pass i; this
			// assumes the loop adds exactly one column per descriptor and nothing else touches the
			// table meanwhile.
			int nC = Table.Columns.Count;

			for (int i = 0; i < Polje.Length; i++)
			{
				// Every descriptor needs at least a name and a type field, or reading
				// components[1] throws.
				string[] components = Polje[i].Split('\t');
				String ColName = components[0].Trim();
				Table.Columns.Add(new DataColumn(ColName));
				DataColumn dc = Table.Columns[nC + i];
                string domainType = components[1].Trim();
                string fieldType = domainType;
		        if (Domain.ContainsKey(domainType))
                {
                  fieldType = Domain[domainType];
                }
                string length="1";
                string fieldType2 = fieldType;
		  		// With a space, the base type is the first word, and a numeric second word becomes
		  		// the length: "CHAR 8" gives CHAR and 8, while "DOUBLE PRECISION ..." keeps the
		  		// length at "1".
		  		int p = fieldType.IndexOf(' ');
        		if(p > -1){
        			fieldType2 = fieldType.Substring(0,p);
        			string[] parts = fieldType.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        			if(parts.Length > 1 && Char.IsDigit(parts[1], 0)){
        				length = parts[1];
        			}
        		}
        		// Parenthesised lengths override earlier ones: "char(1)" gives base "char" and
        		// length "1" through Udf.BetwenString.
        		p = fieldType2.IndexOf('(');
        		if(p > -1){
     		    length = Udf.BetwenString(fieldType2,"(", ")");
      		    fieldType2 = fieldType2.Substring(0, p);
        		}
        		// fieldType2 has already been cut at the first space, so SIZE is only found here
        		// when it sits inside that first word.
        		p = fieldType2.IndexOf("SIZE");
        		if(p > -1){
     		    length = Udf.BetwenString(fieldType2,"SIZE", " ");
      		    fieldType2 = fieldType2.Substring(0, p);
        		}
             	string defaultValue = "";
        		p = fieldType.IndexOf("DEFAULT");      		
        		if(p > -1){
        			// Skips "DEFAULT" plus one character, drops double quotes and takes the next
        			// word with single quotes trimmed: "CHAR 5 DEFAULT  'TEXT' " gives "TEXT".
        			string restOfLine = fieldType.Substring(p + 8).Replace("\"","").TrimStart();
        			p = (restOfLine + " ").IndexOf(' ');
        			defaultValue = restOfLine.Substring(0, p).Trim('\'');
        		}
        		// Enum.Parse throws ArgumentException for a base type that is not a myFieldType
        		// member.
        		myFieldType mf_type = (myFieldType)Enum.Parse(typeof(myFieldType), fieldType2, true);
        		switch (mf_type) {
			  		case myFieldType.CHAR:
			    		// Length defaults to "1" when none was found, and Convert.ToUInt16 throws
			    		// on text that is not a number in the UInt16 range.
			    		dc.MaxLength = Convert.ToUInt16(length);     			    		
			    		dc.DefaultValue = defaultValue;
			    		if(ColName == "UPISAO"){
			    			dc.DefaultValue = User.Op;
			    		}
			      		break;
			      	case myFieldType.DATE:
			  			dc.DataType = typeof(System.DateTime);
			  			dc.MaxLength = -1;
		      			// The default is the moment the column is built, not the moment a row is
		      			// added.
		      			dc.DefaultValue = DateTime.Now;
						break;
					case myFieldType.DOUBLE:
						dc.DataType = typeof(System.Double);
						dc.DefaultValue = 0.00;
						break;
					case myFieldType.SMALLINT:
						dc.DataType = typeof(System.Int16);
						dc.DefaultValue = (Int16)0;
						break;
					case myFieldType.INTEGER:
						dc.DataType = typeof(System.Int32);
						dc.DefaultValue = 0;
						break;
					case myFieldType.VARCHAR:
						dc.MaxLength = Convert.ToUInt16(length);
						dc.DefaultValue = "";
						break;
					  case myFieldType.BLOB:
				  			dc.DataType = typeof(System.Byte[]);
				      			break;
			 		case myFieldType.TIMESTAMP:
						dc.DataType = typeof(System.DateTime);
						dc.DefaultValue = DateTime.Now;
						// The fixed DateTime default is kept for new rows; the extended property
						// only carries the text alongside it.
						dc.ExtendedProperties.Add("DefaultValue", "CURRENT_TIMESTAMP");
						break;
					case myFieldType.BOOLEAN:
						dc.DataType = typeof(System.Boolean);
						dc.DefaultValue = false;
					break;
			}
			// Needs a non-empty name; "NACIN" becomes "Nacin" unless the third field supplies a
			// caption.
			string sCaption = ColName.Substring(0, 1) + ColName.ToLower().Substring(1);
			if (components.Length > 2)
				sCaption = components[2].Trim();
			dc.Caption = sCaption;
			// The fourth field is not read here; only the fifth sets Expression.
			if (components.Length > 4)
				dc.Expression = components[4].TrimStart();
		}
		}
}
	}
