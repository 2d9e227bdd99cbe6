/*
 * Client proxy for the GolfScorecard SOAP service. Each public method passes its operation name
 * and arguments to SoapHttpClientProtocol.Invoke, and the XML serializer maps the reply onto the
 * plain data classes below, which all sit in one shared data namespace. The address is read once
 * from appSettings into the static ConfiguredUrl, and every new proxy copies it into Url in its
 * constructor, so replacing that field changes only proxies made afterwards. Calls block until the
 * reply or an error arrives.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace SmartGolfScorecard.GolfScorecardService
{
    /// <summary>
    /// Web reference to the GolfScorecard web service (SOAP 1.1, basic HTTP binding). Its address
    /// is the GolfScorecardServiceUrl setting of the program's config file.
    /// </summary>
    [WebServiceBinding(Name = "BasicHttpBinding_IGolfScorecardService", Namespace = "http://tempuri.org/")]
    public class BasicHttpBinding_IGolfScorecardService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Every data class and array item below is bound to this namespace, so their elements are
        /// read and written under it rather than under the tempuri namespace of the operations.
        /// </summary>
        internal const string DataNamespace = "http://schemas.datacontract.org/2004/07/GolfScorecard";

        // Read before the first proxy is made: under Mono, making one swaps in the web
        // configuration, where the program's appSettings can no longer be read.
        static readonly string ConfiguredUrl = ConfigurationManager.AppSettings["GolfScorecardServiceUrl"];

        public BasicHttpBinding_IGolfScorecardService()
        {
            // ConfiguredUrl is null when the setting is missing, and the fixed address is then
            // used.
            Url = ConfiguredUrl ?? "http://scorecard-server.example:7777/always-here";
        }

        [SoapDocumentMethod("http://tempuri.org/IGolfScorecardService/GetMyFriends", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        [return: XmlArray(IsNullable = true)]
        [return: XmlArrayItem(Namespace = DataNamespace)]
        public Golfer[] GetMyFriends()
        {
            // Invoke returns an array of the reply's values with the return value first.
            // IsNullable lets the reply mark that value nil, and the cast then gives null rather
            // than an empty array.
            return (Golfer[])Invoke("GetMyFriends", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IGolfScorecardService/GetMyClubs", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        [return: XmlElement(IsNullable = true)]
        public ClubsData GetMyClubs()
        {
            // As with GetMyFriends, a nil reply gives null, so callers check for it before reading
            // Clubs, Courses or CourseHoles.
            return (ClubsData)Invoke("GetMyClubs", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/IGolfScorecardService/CreateScorecard2", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void CreateScorecard2([XmlElement(IsNullable = true)] Scorecard2 scorecard,
            [XmlArray(IsNullable = true)][XmlArrayItem(Namespace = DataNamespace)] ScorecardDetails2[] details)
        {
            // The arguments are sent in parameter order. A SOAP fault from the service comes back
            // as a SoapException thrown by Invoke.
            Invoke("CreateScorecard2", new object[] { scorecard, details });
        }
    }

    /// <summary>
    /// The binding as the Rounds designer places it.
    /// </summary>
    public class BasicHttpBinding_IGolfScorecardService1 : BasicHttpBinding_IGolfScorecardService
    {
    }

    // The data classes list their members in the order the service writes and reads them.

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class Golfer
    {
        public string FirstName { get; set; }
        public int ID { get; set; }
        public string LastName { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class ClubsData
    {
        public Club[] Clubs { get; set; }
        public CourseHole[] CourseHoles { get; set; }
        public Course[] Courses { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class Club
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class Course
    {
        public int ClubID { get; set; }
        public int Holes { get; set; }
        public int ID { get; set; }
        public string Name { get; set; }
        public double Rating { get; set; }
        public int Slope { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class CourseHole
    {
        public int CourseID { get; set; }
        public int Distance { get; set; }
        public int Handicap { get; set; }
        public int Hole { get; set; }
        public int ID { get; set; }
        public int Par { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class Scorecard2
    {
        /// <summary>
        /// Every field here and in ScorecardDetails2 is a string, IDs, date and counts included, so
        /// callers format the values themselves before sending.
        /// </summary>
        public string CourseID { get; set; }
        public string Date { get; set; }
        public string Notes { get; set; }
        public string PlayerID { get; set; }
        public string RoundType { get; set; }
    }

    [XmlType(Namespace = BasicHttpBinding_IGolfScorecardService.DataNamespace)]
    public class ScorecardDetails2
    {
        public string DrivingDistance { get; set; }
        public string FairwayHit { get; set; }
        public string GIR { get; set; }
        public string Hole { get; set; }
        public string Putts { get; set; }
        public string SandSave { get; set; }
        public string Score { get; set; }
        public string UpDown { get; set; }
    }
}
