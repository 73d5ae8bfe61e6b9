/*
 * Keeps a movie's cookies in memory as name, text and expiry date entries, and stores them in an
 * XML file beside the movie file. Each public cookie method checks the name first, then calls
 * Load. Load reads the file once and drops unnamed or expired entries. Changes only clear the
 * MySaved flag; nothing is written until Save runs. Clear empties memory so the next access
 * reloads from disk, while DeleteAll empties memory and saves at once. CookieValue holds one entry
 * and reads or writes it as a Cookie XML element.
 */
using System;
using SolbeRia;
using SolbeRia.Xml;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace QuataRex.Animation {
	/// <summary>
	/// The CookieManager class
	/// </summary>
	public class CookieManager {
		private Movie MyMovie;
		/// <summary>
		/// Creates a new CookieManager to work with the movie.
		/// </summary>
		public CookieManager(Movie NewMovie) {
			MyMovie = NewMovie;
		}
		
		private bool MyLoaded;
		private Boolean Loaded {
			get {
				return MyLoaded;
			}
			set {
				MyLoaded = value;
			}
		}

		private Dictionary<string,CookieValue> MyValues = new Dictionary<string,CookieValue>();
		/// <summary>
		/// True when memory matches the file; Save writes only when this is false.
		/// </summary>
		private bool MySaved = true;

		/// <summary>
		/// Clears the cookies from memory.
		/// </summary>
		public void Clear() {
			MyValues.Clear();
			Loaded = false;
			MySaved = true;
		}
		private void Load() {
			if (!Loaded) {
				// Set before reading, so a missing or unreadable file leaves an empty or partial
				// set instead of being read again on every call.
				Loaded = true;
				MySaved = true;
				MyValues.Clear();
				String Filename = GetFilename();
				if (Filename != null) {
					if (File.Exists(Filename)) {
						try {
							XmlDocument Doc = new XmlDocument();
							Doc.LoadXml(HCIO.Load(Filename));
							XmlNode C = Doc.DocumentElement.FirstChild;
							CookieValue V;
							DateTime Today = DateTime.Today;
							while (C != null) {
								V = new CookieValue(C);
								// An entry expiring today is kept; one dated yesterday or with no
								// name is skipped.
								if (!String.IsNullOrEmpty(V.Name) && V.Expires >= Today) {
									// Add throws on a repeated name, and the catch then stops
									// loading with the entries read so far.
									MyValues.Add(V.Name,V);
								}
								C = C.NextSibling;
							}
						} catch {}
					}
				}
			}
		}

		private string GetFilename() {
			if (!String.IsNullOrEmpty(MyMovie.Filename)) {
				String Filename = MyMovie.Filename;
				// Example: "Intro.mov" becomes "Intro_Cookies.xml"; with no dot, the suffix goes
				// after the whole name.
				int Index = Filename.LastIndexOf('.');
				if (Index == -1) {
					Index = Filename.Length;
				}
				Filename = Filename.Substring(0, Index) + "_Cookies.xml";
				return Filename;
			}
			return null;
		}
		private Boolean TestName(String Name) {
			if (String.IsNullOrEmpty(Name)) {
				throw new Exception("~ErrorCookieName");
			}
			for (int i = 0; i < Name.Length; i++) {
				char Temp = Name[i];
				// Only letters, digits and underscore pass, so "high_score1" is accepted and
				// "high-score" throws.
				if (!Char.IsLetterOrDigit(Temp) && Temp != '_') {
					throw new Exception("~ErrorCookieName");
				}
			}
			
			return true;
		}

		/// <summary>
		/// Sets the cookie.
		/// </summary>
		/// <param name="Name">The name of the cookie.</param>
		/// <param name="Text">The text for the cookie.</param>
		/// <param name="Days">The number of days until it expires.</param>
		public void SetCookie(String Name, String Text, int Days) {
			if (Text == null) {
				Text = "";
			}
			TestName(Name);
			// The limit counts UTF-8 bytes, not characters: 2048 two-byte characters make 4096
			// bytes and throw.
			if (Encoding.UTF8.GetByteCount(Text)>4095) {
				throw new Exception("~ErrorCookieToBig");
			}
			Load();
			// At most 19 cookies; replacing an existing name is still allowed when full.
			if (MyValues.Count >= 19 && !MyValues.ContainsKey(Name)) {
				throw new Exception("~ErrorCookiesFull");
			}
			if (MyValues.ContainsKey(Name)) {
				MyValues.Remove(Name);
			}
			// Negative Days only deletes the old entry; Days 0 sets expiry to today, which stays
			// readable until the date changes.
			if (Days > -1) {
				DateTime D = DateTime.Today.AddDays(Days);
				MyValues.Add(Name, new CookieValue(Name, Text, D));
			}
			MySaved = false;
		}
		/// <summary>
		/// Returns the cookie.
		/// </summary>
		/// <param name="Name">The name of the cookie.</param>
		public String GetCookie(String Name) {
			TestName(Name);
			Load();
			if (MyValues.ContainsKey(Name)) {
				CookieValue V = MyValues[Name];
				// Load filtered by the date at load time; this checks again against the current
				// date.
				if (V.Expires < DateTime.Today) {
					MyValues.Remove(Name);
					return null;
				} else {
					return V.Text;
				}
			}
			return null;
		}
		/// <summary>
		/// Removes a cookie.
		/// </summary>
		/// <param name="Name">The name of the cookie.</param>
		public void RemoveCookie(String Name) {
			TestName(Name);
			Load();
			if (MyValues.ContainsKey(Name)) {
				MyValues.Remove(Name);
				MySaved = false;
			}
		}

		/// <summary>
		/// Removes all cookies.
		/// </summary>
		public void DeleteAll() {
			MyValues.Clear();
			MySaved = false;
			// With no entries left, Save deletes the file instead of writing an empty one.
			Save();
		}

		/// <summary>
		/// Saves the cookies.
		/// </summary>
		public void Save() {
			String Filename = GetFilename();
			// With no movie filename nothing is written, yet MySaved is still set to true below.
			if (Filename != null && !MySaved) {
				if (MyValues.Count > 0) {
					HCStringBuilder B = new HCStringBuilder();
					B.Append("<Cookies>\r\n");
					Dictionary<string, CookieValue>.Enumerator C = MyValues.GetEnumerator();
					while (C.MoveNext()) {
						B.Append(C.Current.Value.ToXML());
					}
					B.Append("</Cookies>\r\n");
					try {
						HCIO.Save(Filename, B.ToString());
					} catch {
					}
				} else {
					if (File.Exists(Filename)) {
						try {
							File.Delete(Filename);
						} catch {
						}
					}
				}
			}
			MySaved = true;
		}
	}

	internal struct CookieValue {
		public String Name;
		public String Text;
		public DateTime Expires;

		public CookieValue(String NewName, String NewText, DateTime NewExpires) {
			Name = NewName;
			Text = NewText;
			Expires = NewExpires;
		}

		public CookieValue(XmlNode N) {
			Text = N.InnerText;
			if (N["name"] != null) {
				Name = N["name"].Value;
			} else {
				Name = "";
			}
			if (N["expires"] != null) {
				Expires = Tools.StringToDateTime(N["expires"].Value);
			} else {
				// A missing expires value keeps the entry only through today.
				Expires = DateTime.Today;
			}
		}
		public String ToXML() {
			return "\t<Cookie name=\"" + Tools.AttEncode(Name) + "\" expires=\"" + Tools.DateToString(Expires) + "\" >" + Tools.XmlEncode(Text) + "</Cookie>\r\n";
		}
	}
}
