/*
 * Builds the country list anew on each GetCountryData call. It reads "Countries.txt" from the
 * program's base folder and uses the built-in lines only when that file is absent. Each remaining
 * line becomes one CountryInfo, in line order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MELDADEX.APP.Core.Context;
using MELDADEX.APP.ServiceClient;

namespace MELDADEX.RMSPOP.Common
{
    /// <summary>
    /// The countries and their states offered on address fields. They come from "Countries.txt"
    /// beside the program when it exists (one country a line: "Country;State,State,..."),
    /// otherwise from the list below.
    /// </summary>
    public static class CountryHelper
    {
        private static readonly string[] BuiltIn =
        {
            "United States;Alabama,Alaska,Arizona,Arkansas,California,Colorado,Connecticut,Delaware,District of Columbia,Florida,Georgia,Hawaii,Idaho,Illinois,Indiana,Iowa,Kansas,Kentucky,Louisiana,Maine,Maryland,Massachusetts,Michigan,Minnesota,Mississippi,Missouri,Montana,Nebraska,Nevada,New Hampshire,New Jersey,New Mexico,New York,North Carolina,North Dakota,Ohio,Oklahoma,Oregon,Pennsylvania,Rhode Island,South Carolina,South Dakota,Tennessee,Texas,Utah,Vermont,Virginia,Washington,West Virginia,Wisconsin,Wyoming",
            "Canada;Alberta,British Columbia,Manitoba,New Brunswick,Newfoundland and Labrador,Northwest Territories,Nova Scotia,Nunavut,Ontario,Prince Edward Island,Quebec,Saskatchewan,Yukon",
            "Mexico;Aguascalientes,Baja California,Baja California Sur,Campeche,Chiapas,Chihuahua,Ciudad de Mexico,Coahuila,Colima,Durango,Guanajuato,Guerrero,Hidalgo,Jalisco,Mexico,Michoacan,Morelos,Nayarit,Nuevo Leon,Oaxaca,Puebla,Queretaro,Quintana Roo,San Luis Potosi,Sinaloa,Sonora,Tabasco,Tamaulipas,Tlaxcala,Veracruz,Yucatan,Zacatecas",
            "United Kingdom;England,Northern Ireland,Scotland,Wales",
            "Australia;Australian Capital Territory,New South Wales,Northern Territory,Queensland,South Australia,Tasmania,Victoria,Western Australia",
        };

        public static CountryData GetCountryData()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Countries.txt");
            // An existing but empty file yields no countries, since the built-in list is not
            // merged in.
            string[] lines = File.Exists(file) ? File.ReadAllLines(file, Encoding.UTF8) : BuiltIn;

            List<CountryInfo> countries = new List<CountryInfo>();
            foreach (string line in lines)
            {
                // Blank lines, and lines whose first non-blank character is '#', are skipped.
                if (string.IsNullOrWhiteSpace(line) || line.TrimStart().StartsWith("#")) continue;
                // Splits at the first ';' only, so "Japan" gives country "Japan" with an empty
                // States array, and any later ';' stays inside the state text.
                string[] parts = line.Split(new[] { ';' }, 2);
                List<string> states = new List<string>();
                if (parts.Length > 1)
                {
                    // States are trimmed and empty entries dropped: "Ontario, ,Quebec" gives two
                    // states.
                    foreach (string state in parts[1].Split(','))
                        if (state.Trim().Length > 0) states.Add(state.Trim());
                }
                CountryInfo country = new CountryInfo();
                // Repeated country lines are not merged; each becomes its own entry.
                country.Country = parts[0].Trim();
                country.States = states.ToArray();
                countries.Add(country);
            }

            CountryData data = new CountryData();
            data.Countries = countries.ToArray();
            return data;
        }
    }
}
