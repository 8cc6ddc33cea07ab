/*
 * Splits a card string into fields and fills a DriversLicenseData. The name, address, city and
 * state come from the '^'-separated parts. The IIN, license number and expiration date come from
 * fixed offsets after the first '?'. Any exception during parsing is caught and reported as
 * IsValid false, never thrown.
 */
using System;
using System.Linq;

namespace BriteLor.StringParsing
{
    public class DriversLicenseParser
    {
        public DriversLicenseData Parse(string input)
        {
            var data = new DriversLicenseData();
            // A null input becomes empty so the checks below can call string methods on it.
            if (input == null)
                input = "";

            if (IsFormatValid(input))
            {
                data.IsValid = false;
                return data;
            }

            //split to get the main DL body and the expiration date id

            try
            {
                string[] elements = input.Split('?');

                if (elements.Count() > 0)
                {
                    //parse
                    string[] fields = input.Split('^');
                    // The second '^' part splits on '$' into last, first, middle and suffix;
                    // missing parts become "".
                    string[] nameParts = fields[1].Split('$');
                    data.Address = fields[2];
                    // The first part starts with '%', then two state characters; everything after
                    // them is the city. "%XYCITY" gives state "XY" and city "CITY".
                    data.City = fields[0].Substring(1).Substring(2);
                    data.State = fields[0].Substring(1).Substring(0, 2);
                    data.LastName = nameParts.Count() > 0 ? nameParts[0] : "";
                    data.FirstName = nameParts.Count() > 1 ? nameParts[1] : "";
                    data.MiddleName = nameParts.Count() > 2 ? nameParts[2] : "";
                    data.NameSuffix = nameParts.Count() > 3 ? nameParts[3] : "";

                }
                if (elements.Count() > 1)
                {
                    string bodyElement = elements[1].Substring(1);
                    string licenceNumber = bodyElement.Substring(6, 9);

                    // Two digits plus 64 map to an uppercase letter: "01" gives 'A' (65), "13"
                    // gives 'M'. Non-digits make int.Parse throw, which the catch turns into
                    // IsValid false.
                    string firstCharacterOfDl = ((char)(int.Parse(licenceNumber.Substring(0,2)) + 64)).ToString();

                    string expDateId = bodyElement.Substring(16, 4);
                  
                  
                    //first two character are # ##

                    licenceNumber = firstCharacterOfDl + licenceNumber.Substring(2);

                    data.LicenseNumber = licenceNumber;

                    // The string is built from expDateId's last two characters, then two
                    // characters at offset 26, then expDateId's first two; "2403" gives
                    // "03/dd/24". DateTime.Parse reads it in the current culture.
                    data.LicenseExpirationDate = DateTime.Parse(expDateId.Substring(2, 2) + "/" + bodyElement.Substring(26, 2) + "/" + expDateId.Substring(0, 2));

                    data.IIN = bodyElement.Substring(0, 6);


                }

                data.IsValid = true;
                return data;

            }
            catch (Exception)
            {
                data.IsValid = false;
                return data;


            }

        }




        public bool IsFormatValid(string input)
        {

            // All three conditions must hold: the input contains ";E?", is not blank, and starts
            // with '%'.
            return input.Contains(";E?") && input.Trim() != "" && input.StartsWith("%");

        }
    }
}
