// Stand-in for the vendor's WebRestFulService (the vendor API the chauffeur app calls at AppSettings.APIAddress):
// a small working HTTP server on 127.0.0.1 serving the routes Zalretor.Chauffeur.Services.LLMAPI.Session calls.
// Its store is the JSON data file given at start, kept in memory (JObject): "Users" (each with Token, Accounts,
// CurrentReservations, ImmediateActions, MarketReservations, Messages, Vehicles, Drivers, Documents) and shared
// lists (Airports, FBOs, AllowedVehicles, DocumentCategories, Surveys, GiveBackReasons, EmailLinks, MaskedNumberPool,
// MinAppVersion). A login checks the token against the users and hands out a session id (LLM_SESSION header);
// an unknown session gets 401, an app version (LLM_APP_VERSION) below MinAppVersion gets 426.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VendorApi
{
    public sealed class VendorApiServer : IDisposable
    {
        private static readonly string[] ReservationStates = { "NotStarted", "EnRoute", "OnLocation", "PassengerOnBoard", "PassengerEnRoute", "PassengerDropped", "Completed", "Unavailable" };
        private static readonly string[] TripStates = { "NoActiveTrip", "PassengerRequest", "ChauffeurAccepted", "PassengerCanceled", "PassengerAccepted", "ChauffeurEnRoute", "ChauffeurApproaching", "ChauffeurOnLocation", "PassengerBoarded", "PassengerInTransit", "PassengerApproaching", "PassengerOnLocation", "PassengerAlighted", "TripCompleted" };
        private const string Ok = "00";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly ConcurrentDictionary<string, SessionState> m_sessions = new ConcurrentDictionary<string, SessionState>();
        private readonly object m_lock = new object();
        private bool m_stopped;

        private class SessionState
        {
            public JObject User;
            public JObject Account;
        }

        private class Reply
        {
            public int Status = 200;
            public JToken Json;
            public byte[] Bytes;
            public string FileName;
        }

        private VendorApiServer(int port, JObject data)
        {
            Port = port;
            Data = data;
            m_listener.Prefixes.Add(BaseAddress);
            m_listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        // port 0 takes a free port
        public static VendorApiServer Start(int port, string dataFile)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            var server = new VendorApiServer(port, JObject.Parse(File.ReadAllText(dataFile)));
            server.m_listener.Start();
            Task.Run(server.Listen);
            return server;
        }

        public int Port { get; }

        public string BaseAddress => "http://127.0.0.1:" + Port + "/";

        // the in-memory store (what the calls have changed or recorded is read here)
        public JObject Data { get; }

        public void Stop()
        {
            if (!m_stopped)
            {
                m_stopped = true;
                m_listener.Stop();
                m_listener.Close();
            }
        }

        public void Dispose() => Stop();

        private async Task Listen()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await m_listener.GetContextAsync();
                }
                catch (Exception) when (!m_listener.IsListening)
                {
                    return;
                }
                catch (HttpListenerException)
                {
                    return;
                }
                _ = Task.Run(() => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                var request = context.Request;
                string text;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                // a list sent as the body is kept under "Items"
                var token = string.IsNullOrWhiteSpace(text) ? new JObject() : JToken.Parse(text);
                var body = token as JObject ?? new JObject { ["Items"] = token };
                var path = request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                lock (m_lock)
                {
                    reply = Dispatch(request.HttpMethod, path, request.QueryString, request.Headers["LLM_SESSION"], request.Headers["LLM_APP_VERSION"], body);
                }
            }
            catch (JsonException ex)
            {
                reply = Error(400, ex.Message);
            }
            catch (Exception ex)
            {
                reply = Error(500, ex.Message);
            }

            try
            {
                Write(context.Response, reply);
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is IOException || ex is ObjectDisposedException)
            {
                // the caller has gone
            }
        }

        private static void Write(HttpListenerResponse response, Reply reply)
        {
            response.StatusCode = reply.Status;
            byte[] bytes;
            if (reply.Bytes != null)
            {
                bytes = reply.Bytes;
                response.ContentType = "application/pdf";
                response.AddHeader("Content-Disposition", "attachment; filename=\"" + reply.FileName + "\"");
            }
            else
            {
                bytes = Encoding.UTF8.GetBytes((reply.Json ?? JValue.CreateNull()).ToString(Formatting.None));
                response.ContentType = "application/json; charset=utf-8";
            }
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }

        #region Routes
        private Reply Dispatch(string method, string[] path, System.Collections.Specialized.NameValueCollection query, string sessionID, string version, JObject body)
        {
            var route = method + " " + string.Join("/", path.Select((p, i) => i == 1 && path.Length > 1 && IsItemRoot(path[0]) ? "{id}" : p));
            var id = path.Length > 1 ? path[1] : null;

            var minVersion = (string)Data["MinAppVersion"];
            if (minVersion != null && Version.TryParse(version, out var appVersion) && appVersion < Version.Parse(minVersion))
            {
                return Error(426, "Upgrade required");
            }

            // anonymous routes
            switch (route)
            {
                case "GET help":
                    return Json(new JObject { ["Version"] = "stand-in 1.0", ["date"] = DateTime.UtcNow });
                case "POST login":
                    return Login(body);
                case "POST logout":
                    if (sessionID != null)
                    {
                        m_sessions.TryRemove(sessionID, out _);
                    }
                    return Status(Ok);
                case "GET validateemail/{id}":
                    var link = Data["EmailLinks"]?[id];
                    return link == null ? Error(404, "Unknown link") : Json(link);
                case "POST password/forgot":
                    return ForgotPassword(body);
                case "POST password":
                    return UpdatePassword(body);
            }

            if (sessionID == null || !m_sessions.TryGetValue(sessionID, out var session))
            {
                return Error(401, "Unknown session");
            }
            var user = session.User;

            switch (route)
            {
                case "GET session":
                    return Json(UserView(user));
                case "GET accounts":
                    return Json(List(user, "Accounts"));
                case "POST account":
                    var account = List(user, "Accounts").OfType<JObject>().FirstOrDefault(a => (string)a["AccountID"] == (string)body["AccountID"]);
                    if (account == null)
                    {
                        return Error(404, "Unknown account");
                    }
                    session.Account = account;
                    user["TrackingDriverID"] = account["TrackingDriverID"];
                    return Json(UserView(user));
                case "GET account":
                    return Json(session.Account);
                case "POST device":
                    user["ApplicationDeviceID"] = body["ApplicationDeviceID"];
                    return Status(Ok);
                case "GET counts":
                    return Json(new JObject
                    {
                        ["CurrentReservations"] = List(user, "CurrentReservations").Count,
                        ["ImmediateActions"] = List(user, "ImmediateActions").Count,
                        ["MarketReservations"] = List(user, "MarketReservations").Count,
                        ["UserMessages"] = List(user, "Messages").Count
                    });

                case "GET reservations":
                    var driverIDs = DriverIDs(session);
                    var assigned = query["assigned"] == "true";
                    return Json(new JArray(List(user, "CurrentReservations").OfType<JObject>()
                        .Where(r => !assigned || driverIDs.Contains((string)r[(bool?)r["IsGreeterFlag"] == true ? "GreeterAccountID" : "ascDriverID"]))
                        .Select(r => Without(r, "Details", "Activities"))));
                case "GET reservations/{id}":
                    var reservation = Find(user, "CurrentReservations", id);
                    if (reservation == null)
                    {
                        return Error(404, "Unknown reservation");
                    }
                    var details = (JObject)(reservation["Details"]?.DeepClone() ?? new JObject());
                    details["ReservationID"] = id;
                    details["IsGreeterFlag"] = query["greeter"] == "true";
                    return Json(details);
                case "POST reservations/{id}/activity":
                    return Activity(user, id, body);
                case "GET reservations/{id}/giveback":
                    reservation = Find(user, "CurrentReservations", id);
                    var allowed = reservation != null && IsNull(reservation["POBTimeUTC"]);
                    return Json(new JObject
                    {
                        ["IsGiveBack"] = allowed,
                        ["Message"] = allowed ? null : "The trip can no longer be given back.",
                        ["GiveBackTripReasons"] = Data["GiveBackReasons"] ?? new JArray()
                    });
                case "POST reservations/{id}/giveback":
                    reservation = Find(user, "CurrentReservations", id);
                    if (reservation == null || !IsNull(reservation["POBTimeUTC"]))
                    {
                        return Status("01", "The trip can no longer be given back.");
                    }
                    reservation.Remove();
                    reservation["GiveBackReason"] = body["Reason"];
                    List(user, "GivenBack").Add(reservation);
                    return Status(Ok);
                case "POST reservations/{id}/driver":
                    reservation = Find(user, "CurrentReservations", id);
                    var driver = List(user, "Drivers").FirstOrDefault(d => (string)d["DriverID"] == (string)body["DriverID"]);
                    if (reservation == null || driver == null)
                    {
                        return Status("01", "Unknown reservation or driver");
                    }
                    reservation[(bool?)reservation["IsGreeterFlag"] == true ? "GreeterAccountID" : "ascDriverID"] = driver["DriverID"];
                    Details(reservation)["DriverName"] = driver["DriverName"];
                    return Status(Ok);
                case "POST reservations/{id}/vehicle":
                    reservation = Find(user, "CurrentReservations", id);
                    if (reservation == null)
                    {
                        return Status("01", "Unknown reservation");
                    }
                    Details(reservation).Merge(body);
                    return Status(Ok);
                case "GET tripstate":
                    return Json(user["TripState"]);
                case "POST tripstate":
                    return TripState(user, (string)body["ReservationID"], body["TripProcessState"], body["TimeStamp"]);
                case "POST tripstate/{id}/complete":
                    return TripState(user, id, Array.IndexOf(TripStates, "TripCompleted"), null);
                case "POST nameboard":
                    var lines = new[] { (string)body["NameBoard"], (string)body["AssociateName"] };
                    return new Reply { Bytes = NameSignPdf(lines), FileName = "NameBoard_" + ((string)body["SecureIDs"]?["ReservationSecureID"] ?? "sign") + ".pdf" };
                case "POST maskedphone":
                    return MaskedPhone(user, body);

                case "GET immediateactions":
                    return Json(new JArray(List(user, "ImmediateActions").OfType<JObject>().Select(a => Without(a, "Details"))));
                case "GET immediateactions/{id}":
                    var action = Find(user, "ImmediateActions", id);
                    return action == null ? Error(404, "Unknown immediate action") : Json(action["Details"] ?? new JObject());
                case "POST immediateactions/{id}/confirm":
                    return ConfirmAction(user, id, body);
                case "GET marketreservations":
                    return Json(new JArray(List(user, "MarketReservations").OfType<JObject>().Select(m => Without(m, "Details"))));
                case "GET marketreservations/{id}":
                    var market = Find(user, "MarketReservations", id);
                    if (market == null)
                    {
                        return Error(404, "Unknown market reservation");
                    }
                    var marketDetails = new JObject
                    {
                        ["ReservationID"] = id,
                        ["ReservationNumber"] = market["ReservationNumber"],
                        ["PickupLocationSummary"] = market["PickupInformation"],
                        ["DropoffLocationSummary"] = market["DropoffInformation"],
                        ["IsSubmitFlag"] = true
                    };
                    marketDetails.Merge(market["Details"]);
                    return Json(marketDetails);
                case "POST marketreservations/{id}/confirm":
                    return ConfirmMarket(user, id);
                case "POST marketswap":
                    List(user, "SwapRequests").Add(body);
                    return Status(Ok);

                case "GET messages":
                    return Json(List(user, "Messages"));
                case "POST messages/{id}/read":
                    var message = List(user, "Messages").FirstOrDefault(m => (string)m["MessageID"] == id);
                    if (message == null)
                    {
                        return Status("01", "Unknown message");
                    }
                    message["IsRead"] = true;
                    return Status(Ok);
                case "POST status":
                    List(user, "StatusReports").Add(body);
                    return Status(Ok);
                case "POST errorlog":
                    List(user, "ErrorLogs").Add(body);
                    return Status(Ok);
                case "POST notifications":
                    user["NotificationsFlag"] = body["NotificationsFlag"];
                    return Status(Ok);

                case "GET airports":
                    return Json(new JArray(List(Data, "Airports").Where(a => Matches(a["Code"], query["query"]) || Matches(a["Name"], query["query"]))));
                case "GET airportlist":
                    return Json(new JObject { ["StatusCode"] = Ok, ["Airports"] = List(Data, "Airports") });
                case "GET fbos":
                    return Json(new JArray(List(Data, "FBOs").Where(f => query["airport"] != null
                        ? (string)f["AirportCode"] == query["airport"]
                        : Matches(f["FBOName"], query["query"]) || Matches(f["AirportCode"], query["query"]))));

                case "GET driverphoto":
                    return Json(user["DriverPhoto"] == null ? null : new JObject { ["Image"] = user["DriverPhoto"] });
                case "POST driverphoto":
                    if (IsNull(body["Image"]))
                    {
                        return Status("01", "No photo");
                    }
                    user["DriverPhoto"] = body["Image"];
                    return Status(Ok);

                case "GET vehicles/allowed":
                    return Json(List(Data, "AllowedVehicles"));
                case "GET vehicles":
                    return Json(List(user, "Vehicles"));
                case "POST vehicles/selected":
                    var secureID = (string)body["VendorVehicleSecureID"];
                    var vehicles = List(user, "Vehicles");
                    if (vehicles.All(v => (string)v["VendorVehicleSecureID"] != secureID))
                    {
                        return Status("01", "Unknown vehicle");
                    }
                    foreach (var v in vehicles)
                    {
                        v["VehicleSelected"] = (string)v["VendorVehicleSecureID"] == secureID;
                    }
                    return Status(Ok);
                case "POST vehicles/info":
                    var vehicle = List(user, "Vehicles").FirstOrDefault(v => (string)v["VendorVehicleSecureID"] == (string)body["VendorVehicleSecureID"]);
                    if (vehicle == null)
                    {
                        return Status("01", "Unknown vehicle");
                    }
                    vehicle["PlateNumber"] = body["VehicleLicensePlate"] ?? vehicle["PlateNumber"];
                    vehicle["VehicleName"] = body["VehicleMakeAndModel"] ?? vehicle["VehicleName"];
                    return Status(Ok);
                case "POST vehicles/save":
                    return SaveVehicle(user, body);
                case "POST drivers":
                    return Json(List(user, "Drivers"));

                case "POST documents":
                    return UploadDocument(user, body);
                case "POST documents/expired":
                    return Json(new JArray(List(user, "Documents").Where(d => (bool?)d["ActiveFlag"] != false && (DateTime?)d["ExpirationDate"] < DateTime.Now)));
                case "POST documents/types":
                    return Json(new JObject { ["StatusCode"] = Ok, ["Data"] = List(Data, "DocumentCategories") });
                case "GET surveys":
                    return Json(new JObject { ["StatusCode"] = Ok, ["Surveys"] = List(Data, "Surveys") });
                case "POST surveys/responses":
                    foreach (var response in body["Items"] as JArray ?? new JArray { body })
                    {
                        List(user, "SurveyResponses").Add(response);
                    }
                    return Status(Ok);
            }
            return Error(404, "No route " + route);
        }

        // the roots whose second segment is an id
        private static bool IsItemRoot(string root)
            => root == "reservations" || root == "immediateactions" || root == "marketreservations" || root == "messages" || root == "tripstate" || root == "validateemail";
        #endregion

        #region Work
        private Reply Login(JObject body)
        {
            var token = (string)body["Token"];
            var user = List(Data, "Users").OfType<JObject>().FirstOrDefault(u => !string.IsNullOrEmpty(token) && (string)u["Token"] == token);
            if (user == null)
            {
                return Error(403, "Invalid token");
            }
            // one device per user: the user's earlier sessions end
            foreach (var old in m_sessions.Where(s => s.Value.User == user).Select(s => s.Key).ToList())
            {
                m_sessions.TryRemove(old, out _);
            }
            var sessionID = Guid.NewGuid().ToString("N");
            m_sessions[sessionID] = new SessionState { User = user };
            user["LastLogin"] = DateTime.UtcNow;
            return Json(new JObject { ["SessionID"] = sessionID, ["User"] = UserView(user) });
        }

        private JObject UserView(JObject user)
        {
            var view = new JObject();
            foreach (var property in user.Properties().Where(p => p.Value is JValue && p.Name != "Token" && p.Name != "Password" && p.Name != "Passcode" && p.Name != "DriverPhoto"))
            {
                view[property.Name] = property.Value;
            }
            view["AvailableAccounts"] = List(user, "Accounts").Count;
            view["AssociatedUsers"] = List(user, "Accounts");
            return view;
        }

        private HashSet<string> DriverIDs(SessionState session)
        {
            var accounts = session.Account != null ? new JToken[] { session.Account } : List(session.User, "Accounts").ToArray();
            return new HashSet<string>(accounts.Select(a => (string)a["DriverID"]).Where(d => !string.IsNullOrEmpty(d) && d != "0"));
        }

        private Reply Activity(JObject user, string id, JObject body)
        {
            // recorded even when the trip is no longer listed (the app would otherwise keep resending it)
            List(user, "Activities").Add(body);
            var reservation = Find(user, "CurrentReservations", id);
            if (reservation == null)
            {
                return Status(Ok);
            }
            var state = EnumName(body["State"], ReservationStates);
            var time = Time(body["TimeStamp"]);
            if (state != null)
            {
                reservation["ReservationStatus"] = state;
                SetTripTime(reservation, state == "OnLocation" ? "OnLocationTimeUTC" : state == "PassengerOnBoard" ? "POBTimeUTC"
                    : state == "PassengerDropped" || state == "Completed" ? "DroppedTimeUTC" : null, time);
            }
            var actionName = EnumName(body["Action"], new[] { "Canceled", "CarNotUsed", "ConfirmCharges", "GiveBack", "MinsFromDrop", "Moved", "NoContact" });
            if (actionName == "CarNotUsed")
            {
                Details(reservation)["IsCarNotUsed"] = true;
            }
            return Status(Ok);
        }

        private Reply TripState(JObject user, string id, JToken stateToken, JToken timeToken)
        {
            var state = EnumName(stateToken, TripStates);
            if (state == null)
            {
                return Status("01", "Unknown trip state");
            }
            var time = Time(timeToken);
            var reservation = Find(user, "CurrentReservations", id);
            if (reservation != null)
            {
                reservation["ReservationStatus"] = state;
                SetTripTime(reservation, state == "ChauffeurOnLocation" ? "OnLocationTimeUTC" : state == "PassengerBoarded" ? "POBTimeUTC"
                    : state == "PassengerAlighted" || state == "TripCompleted" ? "DroppedTimeUTC" : null, time);
            }
            user["TripState"] = new JObject { ["ReservationID"] = id, ["TripProcessState"] = Array.IndexOf(TripStates, state), ["TimeStamp"] = time };
            return Status(Ok);
        }

        private static void SetTripTime(JObject reservation, string field, DateTime time)
        {
            if (field != null && IsNull(reservation[field]))
            {
                reservation[field] = time;
            }
        }

        // an immediate action confirmed: it leaves the list and becomes a current reservation of its associate
        private Reply ConfirmAction(JObject user, string id, JObject body)
        {
            var action = Find(user, "ImmediateActions", id);
            if (action == null)
            {
                return Status("0", "The immediate action is no longer available.");
            }
            action.Remove();
            var source = action["Details"] as JObject ?? new JObject();
            var greeter = (bool?)body["IsGreeterFlag"] == true;
            var associate = (string)body["AscAssociateID"] ?? "0";
            var stops = (source["locationCollection"] as JArray ?? new JArray()).OfType<JObject>()
                .OrderBy(l => int.TryParse((string)l["SeqNo"], out var n) ? n : 0)
                .Select(l => Stop(id, (int?)l["SeqNo"] ?? 0, (string)l["LocationSummary"], (string)l["MeetArea"]));
            var reservation = Reservation(action, id, (DateTime?)action["PickupDateTime"] ?? DateTime.Now, new JArray(stops));
            reservation["IsGreeterFlag"] = greeter;
            reservation["ascDriverID"] = greeter ? "0" : associate;
            reservation["GreeterAccountID"] = greeter ? associate : null;
            var details = Details(reservation);
            foreach (var name in new[] { "Market", "Price", "DriverInstructions", "DriverCollection" })
            {
                details[name] = source[name];
            }
            details["VendorVehicleSecureID"] = body["VendorVehicleSecureID"];
            details["VehicleLicensePlate"] = body["VehicleLicensePlate"];
            details["VehicleMakeModel"] = body["VehicleModelMake"];
            details["VehicleDeviceID"] = body["VehicleDeviceID"];
            details["DriverName"] = List(user, "Drivers").FirstOrDefault(d => (string)d["DriverID"] == associate)?["DriverName"];
            List(user, "CurrentReservations").Add(reservation);
            return Status("3");
        }

        // a market reservation confirmed: it leaves the market and becomes an (unassigned) current reservation
        private Reply ConfirmMarket(JObject user, string id)
        {
            var market = Find(user, "MarketReservations", id);
            if (market == null)
            {
                return Status("0", "The reservation is no longer available.");
            }
            market.Remove();
            var reservation = Reservation(market, id, (DateTime?)market["PickupDateTime"] ?? DateTime.Now, new JArray
            {
                Stop(id, 1, (string)market["PickupInformation"], null),
                Stop(id, 999, (string)market["DropoffInformation"], null)
            });
            reservation["Vehicle"] = market["VehicleType"];
            reservation["TripType"] = market["TripType"];
            Details(reservation)["Market"] = market["Market"];
            Details(reservation)["Price"] = market["Price"];
            List(user, "CurrentReservations").Add(reservation);
            return Status("2");
        }

        private static JObject Reservation(JObject source, string id, DateTime pickup, JArray stops)
        {
            return new JObject
            {
                ["ReservationID"] = id,
                ["ReservationNumber"] = source["ReservationNumber"],
                ["SecureID"] = source["SecureID"] ?? "S-" + id,
                ["PassengerName"] = source["PassengerName"],
                ["PriceLevelID"] = source["PriceLevelID"],
                ["PickupDateTime"] = pickup,
                ["SpotDateTime"] = pickup.AddMinutes(-15),
                ["SpotTimeUTC"] = pickup.AddMinutes(-15).ToUniversalTime(),
                ["TripEndTimeUTC"] = pickup.AddHours(1).ToUniversalTime(),
                ["ascDriverID"] = "0",
                ["ReservationStatus"] = "NotStarted",
                ["Details"] = new JObject { ["NameBoardName"] = source["PassengerName"], ["Stops"] = stops }
            };
        }

        private static JObject Stop(string id, int seqNo, string address, string meetArea)
        {
            return new JObject
            {
                ["ReservationID"] = id,
                ["SeqNo"] = seqNo,
                ["IsPickUp"] = seqNo == 1,
                ["IsDropOff"] = seqNo == 999,
                ["FormattedAddress"] = address,
                ["MeetLocation"] = meetArea
            };
        }

        private Reply MaskedPhone(JObject user, JObject body)
        {
            var sessions = List(user, "MaskedSessions");
            var existing = sessions.FirstOrDefault(s => !IsNull(body["TwilioSessionID"]) && (string)s["TwilioSessionID"] == (string)body["TwilioSessionID"]) as JObject;
            var pool = List(Data, "MaskedNumberPool");
            if (existing == null && pool.Count == 0)
            {
                return Status("01", "No masked numbers available");
            }
            if (existing == null)
            {
                existing = new JObject
                {
                    ["ReservationID"] = body["ReservationID"],
                    ["ToMaskedNumber"] = pool[sessions.Count % pool.Count],
                    ["TwilioSessionID"] = Guid.NewGuid().ToString("N"),
                    ["PassengerPhone"] = body["PassengerPhone"],
                    ["DriverPhone"] = body["DriverPhone"]
                };
                sessions.Add(existing);
            }
            existing["SessionExpiresDT"] = DateTime.UtcNow.AddMinutes((int?)body["SessionDurationMinutes"] ?? 0);
            var reply = (JObject)existing.DeepClone();
            reply["StatusCode"] = Ok;
            return Json(reply);
        }

        private Reply SaveVehicle(JObject user, JObject body)
        {
            var vehicles = List(user, "Vehicles");
            var number = vehicles.Select(v => int.TryParse((string)v["VendorVehicleID"], out var n) ? n : 0).DefaultIfEmpty(700).Max() + 1;
            var vehicle = (JObject)body.DeepClone();
            vehicle["VendorVehicleID"] = number.ToString();
            vehicle["VendorVehicleSecureID"] = "V-" + number;
            vehicle["PlateNumber"] = body["PlateNumber"] ?? body["VehicleLicensePlate"];
            vehicle["Color"] = body["Color"] ?? body["VehicleColor"];
            vehicles.Add(vehicle);
            return Json(new JObject { ["StatusCode"] = Ok, ["IsSuccessful"] = true, ["VendorVehicleID"] = vehicle["VendorVehicleID"], ["VendorVehicleSecureID"] = vehicle["VendorVehicleSecureID"] });
        }

        // a new document replaces the active one of its type for the same vehicle or associate
        private Reply UploadDocument(JObject user, JObject body)
        {
            var documents = List(user, "Documents");
            foreach (var old in documents.Where(d => (string)d["DocumentType"] == (string)body["DocumentType"]
                && (string)d["VendorVehicleSecureID"] == (string)body["VendorVehicleSecureID"] && (string)d["AssociateSecureID"] == (string)body["AssociateSecureID"]))
            {
                old["ActiveFlag"] = false;
            }
            var number = documents.Select(d => (int?)d["DocumentID"] ?? 0).DefaultIfEmpty(0).Max() + 1;
            documents.Add(new JObject
            {
                ["DocumentID"] = number,
                ["DocumentType"] = body["DocumentType"],
                ["CategoryName"] = body["CategoryName"],
                ["DocumentFileName"] = body["DocumentFileName"],
                ["ShortDescription"] = body["Description"],
                ["ExpirationDate"] = IsNull(body["ExpirationDate"]) ? DateTime.MaxValue : body["ExpirationDate"],
                ["VendorVehicleID"] = body["VendorVehicleID"],
                ["VendorVehicleSecureID"] = body["VendorVehicleSecureID"],
                ["AssociateSecureID"] = body["AssociateSecureID"],
                ["DocumentFileContent"] = body["DocumentFileContent"],
                ["CreatedDate"] = DateTime.Now,
                ["ActiveFlag"] = true
            });
            return Status(Ok);
        }

        private Reply ForgotPassword(JObject body)
        {
            var user = List(Data, "Users").FirstOrDefault(u => string.Equals((string)u["Email"], (string)body["Email"], StringComparison.OrdinalIgnoreCase));
            if (user == null)
            {
                return Status("01", "Unknown email");
            }
            user["Passcode"] = new Random().Next(100000, 999999).ToString();
            user["PasscodeDelivery"] = body["DeliveryMethod"];
            return Status(Ok);
        }

        private Reply UpdatePassword(JObject body)
        {
            var user = List(Data, "Users").FirstOrDefault(u => (string)u["Username"] == (string)body["UserName"]);
            if (user == null || IsNull(user["Passcode"]) || (string)user["Passcode"] != (string)body["Passcode"])
            {
                return Status("01", "Invalid passcode");
            }
            user["Password"] = body["Password"];
            user["Passcode"] = null;
            return Status(Ok);
        }

        // a one-page PDF name sign with the given lines
        private static byte[] NameSignPdf(string[] lines)
        {
            string Escape(string s) => (s ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            var content = "BT /F1 54 Tf 60 360 Td (" + Escape(lines[0]) + ") Tj /F1 24 Tf 0 -80 Td (" + Escape(lines[1]) + ") Tj ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 792 612] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
                "<< /Length " + Encoding.Latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append(o.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Encoding.Latin1.GetBytes(pdf.ToString());
        }
        #endregion

        #region Store helpers
        private static JArray List(JObject owner, string name)
        {
            if (!(owner[name] is JArray list))
            {
                owner[name] = list = new JArray();
            }
            return list;
        }

        private static JObject Find(JObject user, string list, string id)
            => List(user, list).OfType<JObject>().FirstOrDefault(r => (string)r["ReservationID"] == id);

        private static JObject Details(JObject reservation)
        {
            if (!(reservation["Details"] is JObject details))
            {
                reservation["Details"] = details = new JObject();
            }
            return details;
        }

        private static JObject Without(JObject item, params string[] names)
        {
            var copy = (JObject)item.DeepClone();
            foreach (var name in names)
            {
                copy.Remove(name);
            }
            return copy;
        }

        private static bool IsNull(JToken token) => token == null || token.Type == JTokenType.Null || (token is JValue value && value.Value == null);

        private static bool Matches(JToken value, string query)
            => string.IsNullOrEmpty(query) || ((string)value ?? string.Empty).IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0;

        // an enum sent as its number (the app's default) or its name
        private static string EnumName(JToken token, string[] names)
        {
            if (IsNull(token))
            {
                return null;
            }
            if (token.Type == JTokenType.Integer)
            {
                var index = (int)token;
                return index >= 0 && index < names.Length ? names[index] : null;
            }
            return names.Contains((string)token) ? (string)token : null;
        }

        private static DateTime Time(JToken token)
        {
            var time = IsNull(token) ? default : (DateTime)token;
            return time == default ? DateTime.UtcNow : time.ToUniversalTime();
        }

        private static Reply Json(JToken json) => new Reply { Json = json };

        private static Reply Status(string code, string message = null)
            => new Reply { Json = new JObject { ["StatusCode"] = code, ["StatusMessage"] = message } };

        private static Reply Error(int status, string message)
            => new Reply { Status = status, Json = new JObject { ["StatusCode"] = status.ToString(), ["StatusMessage"] = message } };
        #endregion
    }
}
