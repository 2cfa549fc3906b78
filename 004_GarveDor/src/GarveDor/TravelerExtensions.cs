/*
 * Converts between XML traveler nodes and the service's Traveler objects. ToTraveler reads the
 * user-supplied fields from child elements and sets the rest to fixed values, and MapToXmlNode
 * writes the service's calculated fields back into the same node. ToBoolean parses flag text.
 * Dates use yyyy-MM-dd in both directions, and numbers use a comma as the decimal separator.
 */
using System;
using System.Globalization;

namespace GarveDor
{
    public static class TravelerExtensions
    {
        private const string C_REST_DATE_FORMAT = "yyyy-MM-dd";

        public static bool ToBoolean(this string value)
        {           

            // Accepts true/t/1 and false/f/0 in any letter case. Anything else, including an empty
            // element, throws InvalidCastException, and a null value throws from ToLower.
            switch (value.ToLower())
            {
                case "true":
                    return true;
                case "t":
                    return true;
                case "1":
                    return true;
                case "0":
                    return false;
                case "false":
                    return false;
                case "f":
                    return false;
                default:
                    throw new InvalidCastException("Invalid string to a bool!");
            }
        }

        public static void MapToXmlNode(this tempuri.org.Traveler traveler, System.Xml.XmlNode xmlNode)
        {
            System.Globalization.NumberFormatInfo provider = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ","
            };
            
            // All four child elements must already exist in the node. A missing one makes the
            // indexer return null, and the assignment then throws NullReferenceException.
            xmlNode["InsuranceID"].InnerText = traveler.InsuranceID.ToString();
            xmlNode["PackageID"].InnerText = traveler.PackageID.ToString();
            // A premium of 12.5 is written as "12,5".
            xmlNode["Premium"].InnerText = traveler.Premium.ToString(provider);
            // Only the date part is written, so the time of CalculationDateTime is dropped.
            xmlNode["CalculationDateTime"].InnerText = traveler.CalculationDateTime.ToString(C_REST_DATE_FORMAT);
        }

        public static tempuri.org.Traveler ToTraveler(this System.Xml.XmlNode value)
        {
            tempuri.org.Traveler traveler = new tempuri.org.Traveler();

            #region required for API call

            traveler.InsuranceID = -1;
            traveler.Context = "INO_REST";
            traveler.PackageID = 1;
            traveler.Destination = "";
            // Each element read here must exist, or the indexer returns null and InnerText throws
            // NullReferenceException.
            traveler.AmateurSport = value["AmateurSport"].InnerText.ToBoolean();
            traveler.ProSport = value["ProSport"].InnerText.ToBoolean();
            traveler.PolicyHolder = false;
            traveler.InsuredPerson = true;
            traveler.Family = value["Family"].InnerText.ToBoolean();  //preko xml
            traveler.Name = value["Name"].InnerText;
            traveler.Surname = value["Surname"].InnerText;
            traveler.NationalID = "";
            traveler.Sex = "";
            // ParseExact with the invariant culture accepts only the yyyy-MM-dd shape; any other
            // form throws FormatException.
            traveler.DateOfBirth = DateTime.ParseExact(value["DateOfBirth"].InnerText, C_REST_DATE_FORMAT, CultureInfo.InvariantCulture);
            traveler.Address = "";
            traveler.PostalCode = "";
            traveler.PostalName = "";
            traveler.Country = "";
            System.Globalization.NumberFormatInfo provider = new NumberFormatInfo()
            {
                NumberDecimalSeparator = ",",
                NumberGroupSeparator = "."
            };
            // The comma is the decimal point and the dot is the thousands separator, so "1.234,56"
            // parses as 1234.56.
            traveler.TripPrice = Double.Parse(value["TripPrice"].InnerText, provider);
            traveler.Premium = 0;
            traveler.TripStart = DateTime.ParseExact(value["TripStart"].InnerText, C_REST_DATE_FORMAT, CultureInfo.InvariantCulture);
            traveler.TripEnd = DateTime.ParseExact(value["TripEnd"].InnerText, C_REST_DATE_FORMAT, CultureInfo.InvariantCulture);
          
            #endregion

            return traveler;
        }
    }
}
