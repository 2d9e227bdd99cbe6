// Stand-in for the GolfScorecard web service, which can't be had here: a SOAP 1.1 service on a
// basic HTTP binding (contract IGolfScorecardService) on 127.0.0.1, answering from data.txt.
// Usage: mono GolfScorecardService.exe [address], by default http://127.0.0.1:7777/always-here
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;

namespace GolfScorecard
{
    [ServiceContract]
    public interface IGolfScorecardService
    {
        [OperationContract]
        Golfer[] GetMyFriends();

        [OperationContract]
        ClubsData GetMyClubs();

        [OperationContract]
        void CreateScorecard2(Scorecard2 scorecard, ScorecardDetails2[] details);
    }

    [DataContract]
    public class Golfer
    {
        [DataMember] public int ID;
        [DataMember] public string FirstName;
        [DataMember] public string LastName;
    }

    [DataContract]
    public class ClubsData
    {
        [DataMember] public Club[] Clubs;
        [DataMember] public Course[] Courses;
        [DataMember] public CourseHole[] CourseHoles;
    }

    [DataContract]
    public class Club
    {
        [DataMember] public int ID;
        [DataMember] public string Name;
    }

    [DataContract]
    public class Course
    {
        [DataMember] public int ID;
        [DataMember] public int ClubID;
        [DataMember] public string Name;
        [DataMember] public int Holes;
        [DataMember] public int Slope;
        [DataMember] public double Rating;
    }

    [DataContract]
    public class CourseHole
    {
        [DataMember] public int ID;
        [DataMember] public int CourseID;
        [DataMember] public int Hole;
        [DataMember] public int Par;
        [DataMember] public int Distance;
        [DataMember] public int Handicap;
    }

    [DataContract]
    public class Scorecard2
    {
        [DataMember] public string CourseID;
        [DataMember] public string Date;
        [DataMember] public string Notes;
        [DataMember] public string PlayerID;
        [DataMember] public string RoundType;
    }

    [DataContract]
    public class ScorecardDetails2
    {
        [DataMember] public string Hole;
        [DataMember] public string Score;
        [DataMember] public string Putts;
        [DataMember] public string DrivingDistance;
        [DataMember] public string FairwayHit;
        [DataMember] public string GIR;
        [DataMember] public string UpDown;
        [DataMember] public string SandSave;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class GolfScorecardService : IGolfScorecardService
    {
        string username, password;
        readonly List<Golfer> friends = new List<Golfer>();
        readonly ClubsData clubs = new ClubsData();
        /// <summary>The scorecards posted by the account, each with its holes.</summary>
        readonly List<KeyValuePair<Scorecard2, ScorecardDetails2[]>> scorecards = new List<KeyValuePair<Scorecard2, ScorecardDetails2[]>>();

        public GolfScorecardService(string dataFile)
        {
            List<Club> clubList = new List<Club>();
            List<Course> courseList = new List<Course>();
            List<CourseHole> holeList = new List<CourseHole>();
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] f = line.Split('|');
                switch (f[0])
                {
                    case "account": username = f[1]; password = f[2]; break;
                    case "golfer": friends.Add(new Golfer { ID = int.Parse(f[1]), FirstName = f[2], LastName = f[3] }); break;
                    case "club": clubList.Add(new Club { ID = int.Parse(f[1]), Name = f[2] }); break;
                    case "course":
                        courseList.Add(new Course { ID = int.Parse(f[1]), ClubID = int.Parse(f[2]), Name = f[3], Holes = int.Parse(f[4]),
                            Slope = int.Parse(f[5]), Rating = double.Parse(f[6], System.Globalization.CultureInfo.InvariantCulture) });
                        break;
                    case "hole":
                        holeList.Add(new CourseHole { ID = int.Parse(f[1]), CourseID = int.Parse(f[2]), Hole = int.Parse(f[3]),
                            Par = int.Parse(f[4]), Distance = int.Parse(f[5]), Handicap = int.Parse(f[6]) });
                        break;
                }
            }
            clubs.Clubs = clubList.ToArray();
            clubs.Courses = courseList.ToArray();
            clubs.CourseHoles = holeList.ToArray();
        }

        /// <summary>
        /// Reads "name/version|application id|username|password" from the User-Agent. One not in
        /// that form is answered with 404 and gives null; otherwise true when the login matches.
        /// </summary>
        bool? LoggedIn()
        {
            HttpRequestMessageProperty request = (HttpRequestMessageProperty)OperationContext.Current.IncomingMessageProperties[HttpRequestMessageProperty.Name];
            string[] parts = (request.Headers[HttpRequestHeader.UserAgent] ?? string.Empty).Split('|');
            if (parts.Length != 4 || !parts[0].Contains("/"))
            {
                HttpResponseMessageProperty response = new HttpResponseMessageProperty();
                response.StatusCode = HttpStatusCode.NotFound;
                OperationContext.Current.OutgoingMessageProperties[HttpResponseMessageProperty.Name] = response;
                return null;
            }
            return parts[2] == username && parts[3] == password;
        }

        public Golfer[] GetMyFriends()
        {
            return LoggedIn() == true ? friends.ToArray() : null;
        }

        public ClubsData GetMyClubs()
        {
            return LoggedIn() == true ? clubs : null;
        }

        public void CreateScorecard2(Scorecard2 scorecard, ScorecardDetails2[] details)
        {
            bool? loggedIn = LoggedIn();
            if (loggedIn == null) return;
            if (loggedIn == false) throw new FaultException("Unknown username or password.");
            scorecards.Add(new KeyValuePair<Scorecard2, ScorecardDetails2[]>(scorecard, details));
            Console.WriteLine("Scorecard {0} for {1}: player {2}, course {3}, {4}, {5}, holes {6}, strokes {7}",
                scorecards.Count, username, scorecard.PlayerID, scorecard.CourseID, scorecard.RoundType, scorecard.Date,
                details.Length, details.Sum(d => int.Parse(d.Score)));
        }

        static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "http://127.0.0.1:7777/always-here";
            string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.txt");
            ServiceHost host = new ServiceHost(new GolfScorecardService(dataFile), new Uri(address));
            host.AddServiceEndpoint(typeof(IGolfScorecardService), new BasicHttpBinding(), "");
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            host.Open();
            Console.WriteLine("GolfScorecard stand-in listening on " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
