/*
 * Keeps a sporter's profile and training plans in step with a remote REST service through
 * RestSharp, and writes workouts to local text files. The constructor resolves the data file
 * paths, reads the gym name from the first line of GYM.txt, and runs init to fill the static gym
 * and sporter IDs from Preferences or from the service. Later calls depend on those IDs, and
 * several return early when the sporter ID is -1. Server state is mirrored in Preferences keys
 * that hold IDs, names and updated_at stamps, and the update checks compare against them. Network
 * and parse errors are caught, so callers get false, -1, empty objects or marker strings instead
 * of exceptions.
 */
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Jalvino
{
    internal class Insight_API
    {
        /// <summary>
        /// Static, so every instance shares these values and init runs at most once while the IDs
        /// stay valid.
        /// </summary>
        static bool initWasRun = false;
        static int gymID = 0;
        static int sID = 0;


        /// <summary>
        /// Bearer token sent in the Authorization header of every request.
        /// </summary>
        private string Token = "YOUR_API_TOKEN";
        /// <summary>
        /// Endpoint names are appended straight to this address, so a stored address needs its
        /// trailing slash.
        /// </summary>
        private string ClientAdres = Preferences.Get("API_Adres", "https://api.example/");
        /// <summary>
        /// RestSharp timeout in milliseconds, so each call waits up to six seconds.
        /// </summary>
        private int APItimeout = 6000;



        private string LocalPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private string DataPath = string.Empty;
        private string WorkoutPath = string.Empty;
        private string WorkoutDayPath = string.Empty;
        private string VidPath = string.Empty;
        private string GymName = string.Empty;


        public Insight_API(bool clearGymID = false)
        {
            try
            {
                DataPath = Path.Combine(LocalPath, "Data");
                WorkoutPath = Path.Combine(DataPath, "Workout.txt");
                WorkoutDayPath = Path.Combine(DataPath, "WorkoutDay.txt");
                // If GYM.txt is missing or empty this throws, and the catch skips init and the
                // pending delete retry for this instance.
                GymName = File.ReadAllLines(Path.Combine(DataPath, "GYM.txt"))[0];
                VidPath = Path.Combine(DataPath, "Vid.txt");

                // A lookup that failed earlier leaves an ID at 0 or -1, so the next instance runs
                // init again and retries it.
                if (gymID < 1 || sID < 1)
                    initWasRun = false;

                // Dropping the cached gym ID makes init query the gyms endpoint again instead of
                // reusing the stored value.
                if (clearGymID)
                {
                    Preferences.Remove("API_G_ID");
                    initWasRun = false;
                }

                if (!initWasRun)
                    init();

                // Retries a delete that deleteSporter recorded as pending after an earlier
                // failure.
                if (Preferences.Get("Del_No_Internet", false))
                    deleteSporter(Preferences.Get("Del_No_Internet_ID", "0"));
            }
            catch (Exception) { }

        }

        private void init()
        {

            try
            {
                // After the first successful lookup the gym ID is cached in Preferences, so the
                // network call happens only when nothing is stored.
                if (!Preferences.ContainsKey("API_G_ID"))
                    GetGymId();
                else
                    gymID = Preferences.Get("API_G_ID", -1);

                // -1 is the marker for an unknown sporter, and PutTraining and
                // newTrainingAvailable return early on it.
                sID = Preferences.Get("API_S_ID", -1);

                if (sID == -1)
                {
                    string email = Preferences.Get("verified_email", "");

                    // The email lookup runs only for a stored address longer than five characters.
                    if (email != null)
                        if (email.Length > 5)
                            sID = GetSporterID(email);
                }

                // Set even when the lookups returned -1; the constructor's ID check clears it
                // again so a later instance retries.
                initWasRun = true;
            }
            catch (Exception) { }

        }

        /// <summary>
        /// Finds the gym by GymName and caches its ID; on a non-OK status or a missing gym_id field
        /// the static ID and Preferences stay unchanged.
        /// </summary>
        private void GetGymId()
        {
            var client = new RestClient(ClientAdres + "gyms");
            var request = new RestRequest(Method.GET);

            request.AddHeader("Authorization", "Bearer " + Token);
            request.AddParameter("gym_name", GymName);
            request.AddParameter("show_sporters", "false");
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    gymID = Convert.ToInt32(GetJSONValue(response.Content)["gym_id"].ToString());
                    Preferences.Set("API_G_ID", gymID);
                }
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Creates or updates the sporter record and returns true only once the server accepts it,
        /// storing the sporter ID and the profile's updated_at stamp for newBioAvailable.
        /// </summary>
        public bool putSporter(string Name, BioProfile bioProfile)
        {
            // gymID is -1 only after a stored "API_G_ID" of -1 was read; an unresolved lookup
            // leaves it at 0, which still sends a request.
            if (gymID == -1)//as long as gymID is not found there is no need to try
                return false;

            bool putSecondTimeSporter = false;
            var client = new RestClient(ClientAdres + "sporters?sporter_name=" + WebUtility.UrlEncode(Name) + "&gym_id=" + gymID.ToString() + "&sporter_email_address=" + WebUtility.UrlEncode(bioProfile.Email));
            var request = new RestRequest(Method.PUT);

            request.AddHeader("Authorization", "Bearer " + Token);
            // The profile goes out as JSON, encoded as UTF-8 and then Base64, inside bio_content.
            var body = new
            {
                sporter_name = Name,
                gym_id = gymID.ToString(),
                sporter_email_address = bioProfile.Email,
                bio_content = Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(bioProfile)))

            };
            request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);

            // Runs at most twice: the first PUT creates the sporter, and only an "already exists"
            // reply leads to one retry that targets the existing record.
            while (true)
            {
                try
                {
                    client.Timeout = APItimeout;
                    IRestResponse response = client.Execute(request);
                    // putSecondTimeSporter stops a second "already exists" reply from looping
                    // again.
                    if (response.StatusCode == HttpStatusCode.BadRequest && response.Content.Contains("already exists") && !putSecondTimeSporter)
                    {
                        sID = GetSporterID(bioProfile.Email);
                        if (sID == -1)
                            return false;


                        Preferences.Set("API_S_ID", sID);

                        putSecondTimeSporter = true;

                        // The retry reuses the same request and body; only the URL changes, now
                        // carrying the existing sporter_id.
                        client = new RestClient(ClientAdres + "sporters?sporter_id=" + sID.ToString() + "&sporter_name=" + WebUtility.UrlEncode(Name) + "&gym_id=" + gymID.ToString() + "&sporter_email_address=" + WebUtility.UrlEncode(bioProfile.Email));
                        continue;

                    }
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        JObject obj = GetJSONValue(response.Content);
                        sID = Convert.ToInt32(obj["sporter_id"].ToString());
                        Preferences.Set("API_S_ID", sID);

                        // This stamp is the local reference that newBioAvailable compares the
                        // server's updated_at against.
                        Preferences.Set("API_S_UT", obj.GetValue("updated_at").ToString());



                        return true;
                    }

                }
                catch (Exception) { }
                // Any other status, or an exception, ends the loop with false.
                break;
            }
            return false;
        }


        /// <summary>
        /// The default "-1" means the current sporter ID. A failed delete is recorded in
        /// Preferences so the next constructor retries it.
        /// </summary>
        public void deleteSporter(string ID = "-1")
        {
            if (ID == "-1")
                ID = sID.ToString();

            var client = new RestClient(ClientAdres + "sporters/" + ID);

            var request = new RestRequest(Method.DELETE);

            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // A success clears the pending flag so no later instance repeats the delete.
                    Preferences.Set("Del_No_Internet", false);
                    return;
                }
                else if (response.StatusCode == HttpStatusCode.BadRequest || response.StatusCode == HttpStatusCode.UnprocessableEntity)
                    if (response.Content.Contains("does not exist") || response.Content.Contains("Please provide a"))
                    {
                        Preferences.Set("Del_No_Internet", false);
                        return;
                    }

                // Any other outcome keeps the delete pending, along with the ID to use on the
                // retry.
                Preferences.Set("Del_No_Internet", true);
                Preferences.Set("Del_No_Internet_ID", ID);

            }
            catch (Exception)
            {
                Preferences.Set("Del_No_Internet", true);
                Preferences.Set("Del_No_Internet_ID", ID);
            }
        }


        /// <summary>
        /// Returns the sporter_id of the record matching the email, or -1 when the call fails, the
        /// status is not OK, or the field is missing.
        /// </summary>
        public int GetSporterID(string Email)
        {

            var client = new RestClient(ClientAdres + "sporters?sporter_email_address=" + WebUtility.UrlEncode(Email) + "&show_trainings=false&show_content=false");
            var request = new RestRequest(Method.GET);

            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return Convert.ToInt32(GetJSONValue(response.Content)["sporter_id"].ToString());
                }
            }
            catch (Exception) { }
            return -1;
        }


        public void PutTraining(string trainingName, string training, bool week)
        {
            // Stored names are reused so that later uploads of the same kind go to the same
            // training name on the server.
            if (sID == -1) return;

            if (week && Preferences.ContainsKey("API_TW_NA"))
                trainingName = Preferences.Get("API_TW_NA", trainingName);
            else if (!week && Preferences.ContainsKey("API_TD_NA"))
                trainingName = Preferences.Get("API_TD_NA", trainingName);
            else
            {
                // A new name looks like "v001_" + 20 timestamp digits + 4 random digits (1000 to
                // 9998) + "_" + the given name, e.g. "Chest" gets the prefix and ends in "_Chest".
                string versionname = "v001";
                Random randomobj = new Random();
                string dt = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss-ffffff").Replace("-", "") + randomobj.Next(1000, 9999).ToString();
                trainingName = versionname + "_" + dt + "_" + trainingName;
            }



            var client = new RestClient(ClientAdres + "trainings?sporter_id=" + sID.ToString() + "&training_name=" + trainingName + "&created_by=Mobile");
            var request = new RestRequest(Method.PUT);

            request.AddHeader("Authorization", "Bearer " + Token);

            request.AddHeader("Content-Type", "application/json");

            var body = new
            {
                sporter_id = sID,
                training_name = trainingName,
                created_by = "Mobile",
                training_content = Convert.ToBase64String(Encoding.UTF8.GetBytes(training))
            };
            request.AddParameter("application/json", JsonConvert.SerializeObject(body), ParameterType.RequestBody);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {

                    JObject obj = GetJSONValue(response.Content);

                    // Week and day plans keep separate name, ID and stamp keys (TW and TD), which
                    // updateForTrainingAvailable and newTrainingAvailable read back.
                    if (week)
                    {
                        Preferences.Set("API_TW_NA", trainingName);
                        Preferences.Set("API_TW_ID", obj.GetValue("training_id").ToString());
                        Preferences.Set("API_TW_UT", obj.GetValue("updated_at").ToString());
                    }
                    else
                    {
                        Preferences.Set("API_TD_NA", trainingName);
                        Preferences.Set("API_TD_ID", obj.GetValue("training_id").ToString());
                        Preferences.Set("API_TD_UT", obj.GetValue("updated_at").ToString());
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Downloads one training and rebuilds it with InExport.OpenXMLFile; any failure returns an
        /// empty SWorkout.
        /// </summary>
        public SWorkout GetTraining(int trainingID)
        {
            var client = new RestClient(ClientAdres + "trainings/" + trainingID.ToString() + "?show_sporter=false");
            var request = new RestRequest(Method.GET);

            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    // Stripping every square bracket lets a one-element array reply parse as a
                    // single object, since JObject.Parse rejects a top-level array.
                    JObject obj = GetJSONValue(response.Content.Replace("[", "").Replace("]", ""));
                    InExport file = new InExport();
                    // training_content comes back Base64-encoded, mirroring PutTraining, and is
                    // decoded to UTF-8 text before parsing.
                    return file.OpenXMLFile(Encoding.UTF8.GetString(Convert.FromBase64String(obj.GetValue("training_content").ToString().Replace("[", "").Replace("]", ""))));

                }
            }
            catch (Exception) { }
            return new SWorkout();
        }

        /// <summary>
        /// True when the stored week or day training has a newer server updated_at than the locally
        /// stored one; updated_at returns the server stamp and is not saved here.
        /// </summary>
        public bool updateForTrainingAvailable(bool week, out string updated_at)
        {
            updated_at = "";

            // While "Annon_Actif" is set, no check is made.
            if (Preferences.Get("Annon_Actif", false))
                return false;

            string T_ID;
            if (week)
                T_ID = Preferences.Get("API_TW_ID", "");
            else
                T_ID = Preferences.Get("API_TD_ID", "");


            var client = new RestClient(ClientAdres + "trainings/" + T_ID + "?show_sporter=false");
            var request = new RestRequest(Method.GET);

            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string pname = "API_TD_UT";
                    if (week)
                        pname = "API_TW_UT";

                    JObject obj = GetJSONValue(response.Content.Replace("[", "").Replace("]", ""));
                    updated_at = obj.GetValue("updated_at").ToString();

                    DateTime val;
                    var valid_va = DateTime.TryParse(updated_at, out val);

                    DateTime val2;
                    var valid_va2 = DateTime.TryParse(Preferences.Get(pname, ""), out val2);
                    // An unreadable server stamp gives false, while a missing or unreadable local
                    // stamp gives true, so a training with no stored stamp always counts as
                    // updated.
                    if (!valid_va)
                        return false;
                    if (!valid_va2)
                        return true;


                    return DateTime.Compare(val, val2) > 0;

                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Compares the server profile's updated_at with "API_S_UT" and, when the server is newer
        /// or no local stamp parses, decodes bio_content into bioProfile.
        /// </summary>
        public bool newBioAvailable(string Email, out string bioProfile)
        {
            bioProfile = "";
            var client = new RestClient(ClientAdres + "sporters?sporter_email_address=" + WebUtility.UrlEncode(Email) + "&show_trainings=false&show_content=true&show_check_moments=false");
            var request = new RestRequest(Method.GET);

        

            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    bool update_necessary = false;
                    JObject obj = GetJSONValue(response.Content.Replace("[", "").Replace("]", ""));

                    DateTime following;
                    var following_valid = DateTime.TryParse(obj.GetValue("updated_at").ToString(), out following);

                    DateTime current;
                    var current_valid = DateTime.TryParse(Preferences.Get("API_S_UT", ""), out current);

                    if (!following_valid) update_necessary = false;
                    update_necessary = DateTime.Compare(following, current) > 0;
                    // With no valid local stamp (e.g. "API_S_UT" never stored) an update is always
                    // reported, provided the decoded profile is long enough.
                    if (!current_valid) update_necessary = true;

                    if (update_necessary) bioProfile = Encoding.UTF8.GetString(Convert.FromBase64String(obj.GetValue("bio_content").ToString()));

                    if (bioProfile == null) return false;
                    // A decoded profile shorter than two characters, including the empty default,
                    // counts as no update.
                    if (bioProfile.Length < 2) return false;
                    
                    return update_necessary;
                }
            }
            catch (Exception) { }
            return false;
        }

        /// <summary>
        /// Returns the ID of the newest server training of the requested kind that is newer than
        /// the stored one, with its workout in sWorkout, or -1 if none is found.
        /// </summary>
        public int newTrainingAvailable(bool week, out SWorkout sWorkout)
        {
            sWorkout = new SWorkout();

            if (sID == -1) return -1;//sporter does not exist or not found


            if (Preferences.Get("Annon_Actif", false))
                return -1;


            var client = new RestClient(ClientAdres + "sporters?sporter_id=" + sID.ToString() + "&show_trainings=true&show_content=false&show_check_moments=false");
            var request = new RestRequest(Method.GET);


            request.AddHeader("Authorization", "Bearer " + Token);
            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    JToken jObj = GetJSONValue(response.Content).GetValue("trainings");

                    List<int> t_IDs = new List<int>();
                    foreach (var obj in jObj)
                        t_IDs.Add(obj.Value<Int32>("training_id"));
                    // A sporter with no trainings returns -1 without downloading anything.
                    if (t_IDs.Count == 0) return -1;

                    int current_tID = 0;
                    if (week)
                        current_tID = Convert.ToInt32(Preferences.Get("API_TW_ID", "0"));

                    if (!week)
                        current_tID = Convert.ToInt32(Preferences.Get("API_TD_ID", "0"));

                    // Training IDs are compared as numbers, so "newer" means a higher ID; with
                    // nothing stored the reference is 0 and every training qualifies.
                    t_IDs = t_IDs.Where(x => x > current_tID).ToList();
                    if (t_IDs.Count > 0)
                    {
                        // Example: stored ID 12 and server IDs [10, 14, 17] leave [17, 14]; 17 is
                        // downloaded first, and if it is a day plan when a week plan was asked
                        // for, 14 is tried next.
                        t_IDs.Sort();
                        t_IDs.Reverse();
                        foreach (int tID in t_IDs)
                        {
                            // Each candidate is downloaded in full to read its Style.Week; if none
                            // matches, sWorkout holds the last one downloaded while -1 is
                            // returned.
                            sWorkout = GetTraining(tID);
                            if (sWorkout.Style.Week == week) return tID;
                        }
                    }

                }
            }
            catch (Exception) { }
            return -1;
        }




        /// <summary>
        /// Writes the workout as semicolon-separated lines, its videos, and its notes to the week
        /// or day files, and returns false on any exception; files already written stay on disk.
        /// </summary>
        public bool SaveWorkout(SWorkout workout)
        {
            try
            {

                List<string> ToSave = new List<string>();
                // Header line of style fields, with a fixed "0" as the sixth field.
                ToSave.Add(string.Join(";", workout.Style.Week
                , workout.Style.Days
                , workout.Style.StyleNR
                , workout.Style.Version
                , workout.Style.name
                , "0"
                , workout.Style.CurrentDay));

                if (workout.Style.Week)
                    ToSave.Add(workout.Style.Progression);

                foreach (Day day in workout.Days)
                {
                    // Each day starts with a "$@$" marker line, then its pre-cardio, exercise and
                    // end-cardio lines in that order.
                    ToSave.Add("$@$");
                    // Voeg alle pre-cardio's toe.
                    if (day.PreCardio != null)
                    {
                        foreach (Cardio cardio in day.PreCardio)
                        {
                            ToSave.Add(
                                string.Join(";", cardio.Name
                                , "0"
                                , cardio.Time
                                , "0"
                                , cardio.Log
                                , cardio.LogGroep
                                , "$" + cardio.Distance + "$"));
                        }
                    }
                    if (day.Exercises != null)
                    {
                        foreach (Exercise exercise in day.Exercises)
                        {
                            string ename = exercise.Name;
                            // An empty name is written as a single space so the first field of the
                            // line is never empty.
                            if (ename == "")
                                ename = " ";
                            ToSave.Add(
                                string.Join(";", ename
                                , exercise.Repetitions
                                , exercise.Sets
                                , exercise.HIR
                                , exercise.Log
                                , exercise.LogGroep
                                , "$" + exercise.UsedWeight + "$"
                                , "$" + exercise.Advice + "$"));
                        }
                    }
                    if (day.EndCardio != null)
                    {
                        foreach (Cardio cardio in day.EndCardio)
                        {
                            ToSave.Add(string.Join(";", cardio.Name
                                , "0"
                                , cardio.Time
                                , "0"
                                , cardio.Log
                                , cardio.LogGroep
                                , "$" + cardio.Distance + "$"));

                        }
                    }
                }

                // Week plans and day plans go to separate files, and the video list below follows
                // the same split.
                if (workout.Style.Week)
                    File.WriteAllLines(WorkoutPath, ToSave.ToArray());
                else
                    File.WriteAllLines(WorkoutDayPath, ToSave.ToArray());



                string VidFile = VidPath;
                if (!workout.Style.Week)
                    VidFile = Path.Combine(DataPath, "VidDay.txt");

                File.WriteAllLines(VidFile, workout.Videos);


                // The notes file name is built from the saved lines and the style name; notes are
                // written only if RestoreNotes succeeds.
                string Trainingnumber = Workout.Trainingnumber(ToSave.ToArray(), workout.Style.name);
                string WorkNotepath = Path.Combine(DataPath, "Note" + Trainingnumber + ".txt");
                if (RestoreNotes(ref workout))
                    File.WriteAllLines(WorkNotepath, workout.Notes);
            }
            catch { return false; }

            return true;
        }

        /// <summary>
        /// Prefixes each note in place with its entry's Units joined by "*" and a ";", e.g. Units
        /// {"kg","reps"} and note "heavy" give "kg*reps;heavy"; any exception returns false.
        /// </summary>
        private bool RestoreNotes(ref SWorkout sWorkout)
        {
            try
            {
                // mem walks Notes in the same entry order that SaveWorkout writes: pre-cardio,
                // exercises, then end-cardio for each day.
                int mem = 0;
                for (int ix = 0; ix < sWorkout.Style.Days; ix++)
                {
                    for (int iy = 0; iy < sWorkout.Days[ix].PreCardio.Length; iy++)
                    {
                        sWorkout.Notes[mem] = string.Join(";", string.Join("*", sWorkout.Days[ix].PreCardio[iy].Units), sWorkout.Notes[mem]);
                        mem++;
                    }

                    for (int iy = 0; iy < sWorkout.Days[ix].Exercises.Length; iy++)
                    {
                        sWorkout.Notes[mem] = string.Join(";", string.Join("*", sWorkout.Days[ix].Exercises[iy].Units), sWorkout.Notes[mem]);
                        mem++;
                    }

                    for (int iy = 0; iy < sWorkout.Days[ix].EndCardio.Length; iy++)
                    {
                        sWorkout.Notes[mem] = string.Join(";", string.Join("*", sWorkout.Days[ix].EndCardio[iy].Units), sWorkout.Notes[mem]);
                        mem++;
                    }

                    mem++; //skip the ($@$)
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns an empty JObject instead of throwing on unparsable text, so callers get null
        /// field lookups and fail later inside their own catch blocks.
        /// </summary>
        private JObject GetJSONValue(string JSONResponse)
        {
            JObject jObj = null;
            try
            {
                jObj = JObject.Parse(JSONResponse);
            }
            catch (Exception)
            {
                jObj = new JObject();
            }

            return jObj;
        }


        /// <summary>
        /// Uploads the image at path as the multipart field "file" and returns the response body on
        /// success.
        /// </summary>
        public string PostQR(string path)
        {
            var client = new RestClient(ClientAdres + "scan-qr");
            var request = new RestRequest(Method.POST);
            request.AddHeader("Authorization", "Bearer " + Token);
            request.AddHeader("Content-Type", "application/json");

            request.AddFile("file", path);


            string QR_ID = "Fail-Network";

            try
            {
                client.Timeout = APItimeout;
                IRestResponse response = client.Execute(request);
                switch (response.StatusCode)
                {
                    case HttpStatusCode.OK: QR_ID = response.Content; break;
                    // A status of 0, 404 or 500 returns null, which callers can tell apart from
                    // the "Fail-Network" string given for other statuses and exceptions.
                    case 0:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.InternalServerError: QR_ID = null; break;
                    default: QR_ID = "Fail-Network"; break;
                }
            }
            catch (Exception) { }

            return QR_ID;
        }


    }
}
