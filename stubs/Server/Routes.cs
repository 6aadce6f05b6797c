// Stands in for the TelleTix back end's web API: the route table, (verb, path template) →
// handler, for the paths the app's API classes (013 IO.Swagger.Api) call on the jobs' way.
// Handlers read and answer with the app's own models; a refused call throws Refusal.
using System;
using System.Collections.Generic;
using System.Linq;
using IO.Swagger.Model;
using TalvoTor.Api.Core;

namespace TelleTix.ServerStandIn
{
	public static partial class Routes
	{
		public delegate object Handler(Call c);

		static partial void Shell();
		static partial void Money();
		static partial void Trade();
		static partial void Talk();
		static partial void Video();
		static partial void Links();
		static partial void Credit();
		static partial void Files();
		static partial void Contacts();
		static partial void Cards();
		static partial void Telepay();
		static partial void Events();
		static partial void Purses();

		public static readonly List<(string Verb, string Template, Handler Handler, bool Open)> All = new List<(string, string, Handler, bool)>();

		static void Get(string t, Handler h, bool open = false) => All.Add(("GET", t, h, open));
		static void Post(string t, Handler h, bool open = false) => All.Add(("POST", t, h, open));
		static void Put(string t, Handler h, bool open = false) => All.Add(("PUT", t, h, open));
		static void Delete(string t, Handler h, bool open = false) => All.Add(("DELETE", t, h, open));

		/// <summary>The permissions the contact form's switches set: messages, invoices, transactions.</summary>
		const int Switches = (int)(Api.Portable.Core.UserPermissions.Messages | Api.Portable.Core.UserPermissions.Invoices | Api.Portable.Core.UserPermissions.Transactions);

		static List<T> Page<T>(IEnumerable<T> items, int count) => items.Take(count > 0 ? count : int.MaxValue).ToList();

		static Routes()
		{
			// Sign-in
			Post("/login/findUserByLoginPass", c =>
			{
				var m = c.Body<TalvoTorWebModelsLoginFindUserByLoginPassModel>();
				return new TalvoTorWebModelsLoginFindUserByLoginPassResult(false, c.Store.SignIn(m.Login, m.Password)
					.Select(u => new TalvoTorWebModelsRegistrationRegistrationUser { Wmid = u.Wmid, Nick = u.Nick, BL = u.BL, TL = u.TL }).ToList());
			}, true);
			Post("/login/loginPass", c =>
			{
				var m = c.Body<TalvoTorWebModelsLoginLoginPassModel>();
				var user = c.Store.SignIn(m.Wmid, m.Password).First(u => u.Wmid == m.Wmid || u.Login == m.Wmid);
				if (user.ConfirmLogin)
					return new TalvoTorWebModelsLoginLoginResult
					{
						Wmid = user.Wmid, ConfirmationRequired = true, ConfirmationCtxId = c.Store.StartLogin(user), ConfirmationReason = "Sign-in from a new device",
						ConfirmationMethods = TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum.NUMBER_128,
					};
				var t = c.Store.NewTokens(user.Wmid);
				return new TalvoTorWebModelsLoginLoginResult { Wmid = user.Wmid, Token = t.Token, RefreshToken = t.RefreshToken };
			}, true);
			// A signed-in device shows a one-time QR token; another device signs in with it
			Get("/userDevices/qrToken", c =>
			{
				var t = new TalvoTorWebModelsUserDevicesQrTokenModel { Token = Guid.NewGuid(), StateToken = Guid.NewGuid(), LifeTimeSeconds = 300 };
				t.ValidTillUtc = DateTime.UtcNow.AddSeconds(t.LifeTimeSeconds);
				t.Link = "quaritro://qrtoken?token=" + t.Token;
				c.Store.QrTokens.Add((t, c.User.Wmid));
				// The QR code holds the link; the log shows it as the code's reader would read it.
				Console.WriteLine($"QR code for {c.User.Wmid}: {t.Link}");
				return t;
			});
			Get("/userDevices/qrTokenState/{id}", c =>
			{
				var t = c.Store.QrTokens.FirstOrDefault(x => x.Token.StateToken == c.Guid("id")).Token ?? throw new Refusal(404, "No such token");
				return new TalvoTorWebModelsUserDevicesQrTokenStateModel
				{
					LifeTimeSeconds = t.LifeTimeSeconds, ValidTillUtc = t.ValidTillUtc, IsValid = t.ValidTillUtc > DateTime.UtcNow,
				};
			});
			Post("/login/tokenLogin", c =>
			{
				var token = c.Body<TalvoTorWebModelsLoginTokenLoginModel>().Token;
				var qr = c.Store.QrTokens.FirstOrDefault(x => x.Token.Token == token && x.Token.ValidTillUtc > DateTime.UtcNow);
				if (qr.Token == null)
					throw new Refusal(400, "The token is not valid");
				qr.Token.ValidTillUtc = DateTime.UtcNow;
				// The new device is confirmed as a sign-in by password that asks a second factor.
				return new TalvoTorWebModelsLoginLoginResult
				{
					Wmid = qr.Wmid, ConfirmationRequired = true, ConfirmationCtxId = c.Store.StartLogin(c.Store.FindUser(qr.Wmid)), ConfirmationReason = "Sign-in with a QR code",
					ConfirmationMethods = TalvoTorWebModelsLoginLoginResult.ConfirmationMethodsEnum.NUMBER_128,
				};
			}, true);
			Post("/login/refreshToken", c => c.Store.Refresh(c.Body<TalvoTorWebModelsLoginRefreshTokenModel>().RefreshToken), true);
			// A token revoked already (signing out of a web sign-in revokes it first) signs out as well.
			Delete("/login", c => { c.Store.Sessions.Remove(c.Session); return null; }, true);

			// Registration: a phone gets a code (written to the log in place of an SMS), then a password and a new WMID
			Post("/registration/initiate", c =>
			{
				// The app sends the number's digits; the account's login is the number in its international form.
				var phone = "+" + new string((c.Body<TalvoTorWebModelsRegistrationRegistrationInitiateModel>().Phone ?? "").Where(char.IsDigit).ToArray());
				var r = new TalvoTorWebModelsRegistrationInitiateResult { OperationId = Guid.NewGuid(), AnswerLength = 5 };
				var code = Random.Shared.Next(10000, 100000).ToString();
				c.Store.Registrations[r.OperationId] = (phone, code, false);
				Console.WriteLine($"SMS to {phone}: the registration code is {code}");
				return r;
			}, true);
			Post("/registration/confirm/{operationId}", c =>
			{
				var (phone, code, _) = Registration(c);
				if (c.Body<TalvoTorWebModelsRegistrationRegistrationConfirmModel>().Answer != code)
					throw new Refusal(400, "Wrong code");
				c.Store.Registrations[c.Guid("operationId")] = (phone, code, true);
				return new TalvoTorWebModelsRegistrationRegistrationConfirmResult
				{
					CanRegister = true, Agreements = new List<string>(),
					Users = c.Store.Users.Where(u => u.Login == phone).Select(u => new TalvoTorWebModelsRegistrationRegistrationUser { Wmid = u.Wmid, Nick = u.Nick }).ToList(),
				};
			}, true);
			Put("/registration/setPassword/{operationId}", c =>
			{
				var (phone, _, confirmed) = Registration(c);
				if (!confirmed)
					throw new Refusal(400, "The phone is not confirmed");
				c.Store.Registrations.Remove(c.Guid("operationId"));
				var user = new Store.User
				{
					Login = phone, Password = c.Body<TalvoTorWebModelsRegistrationRegistrationSetPasswordModel>().Password,
					Wmid = (200000000000 + c.Store.NextId()).ToString(), RegistrationDate = DateTime.UtcNow,
				};
				c.Store.Users.Add(user);
				return new TalvoTorWebModelsRegistrationRegistrationResult { Wmid = user.Wmid };
			}, true);

			// Purses home
			Get("/purses", c => c.User.Purses);
			Get("/purses/{id}", c => c.User.Purses.FirstOrDefault(p => p.Id == c.Int("id")) ?? throw new Refusal(404, "No such purse"));
			Get("/purses/pseudoPurses", c => c.User.PseudoPurses);
			Get("/purses/pseudoPurseSystems", c => c.Store.PseudoPurseSystems);
			Post("/purses", c =>
			{
				var m = c.Body<TalvoTorWebModelsPursesCreateModel>();
				var type = c.Store.PurseTypes.FirstOrDefault(t => (int)t.Id == (int)m.Type) ?? throw new Refusal(400, "No such purse type");
				var id = c.Store.NextId();
				c.User.Purses.Add(new TalvoTorWebModelsPursesPurse
				{
					Type = (TalvoTorWebModelsPursesPurse.TypeEnum)m.Type, Id = (int)id, Notes = m.Notes, DateBegin = DateTime.UtcNow,
					PurseName = type.Prefix + (900000000000 + id), Currency = "WM" + type.Prefix, MaxSendAmount = 1000000, MinSendAmount = 0.01m, CanDelete = true,
				});
				return new TalvoTorWebModelsCreateResult(id);
			});
			Put("/purses/{id}", c =>
			{
				(c.User.Purses.FirstOrDefault(p => p.Id == c.Int("id")) ?? throw new Refusal(404, "No such purse")).Notes =
					c.Body<TalvoTorWebModelsPursesSaveModel>().Notes;
				return null;
			});
			Delete("/purses/{id}", c =>
			{
				var p = c.User.Purses.FirstOrDefault(x => x.Id == c.Int("id")) ?? throw new Refusal(404, "No such purse");
				if (p.Amount != 0)
					throw new Refusal(400, "Only an empty purse can be deleted");
				c.User.Purses.Remove(p);
				return null;
			});
			Get("/cards", c => c.User.Cards);
			Get("/indx/balance", IndxBalance);
			Get("/purseTypes", c => c.Store.PurseTypes);
			Get("/purseTypes/defaultTypes", c => new List<TalvoTorWebModelsPurseTypesDefaultPurseType>());
			Post("/purseTypes/default", c => c.Store.PurseTypes.FirstOrDefault());
			// The fee rules are those transfers are charged by here: none, for every purse type.
			Get("/comissions", c => c.Store.PurseTypes.Select(t => new TalvoTorWebModelsComissionsComission
			{
				Type = (TalvoTorWebModelsComissionsComission.TypeEnum)(int)t.Id, Prefix = t.Prefix, Percent = 0, Min = 0, Max = 0,
			}).ToList());

			// Counters and notifications
			Get("/notifications/counters", c => c.Store.Counters(c.User));
			Get("/notifications/{startId}/{take}/{skip}", c => c.User.Notifications.Where(n => c.Long("startId") == 0 || n.Id < c.Long("startId"))
				.OrderByDescending(n => n.Id).Skip(c.Int("skip")).Take(c.Int("take")).ToList());
			Get("/notifications/recent/{startId}/{take}", c => Page(c.User.Notifications.Where(n => n.Id > c.Long("startId"))
				.OrderByDescending(n => n.Id), c.Int("take")));
			Get("/notifications/byId/{id}", c => c.User.Notifications.FirstOrDefault(n => n.Id == c.Long("id")) ?? throw new Refusal(404, "No such notification"));
			Put("/notifications/markAsRead/{id}", c =>
			{
				c.User.Notifications.Where(n => n.Id <= c.Long("id")).ToList().ForEach(n => n.IsNew = false);
				return null;
			});
			Put("/notifications/markAsReadByIds", c =>
			{
				var ids = c.Body<TalvoTorWebModelsNotificationsMarkAsReadModel>().Ids ?? new List<long?>();
				c.User.Notifications.Where(n => ids.Contains(n.Id)).ToList().ForEach(n => n.IsNew = false);
				return null;
			});
			Delete("/notifications/byIds", c =>
			{
				var ids = (c["ids"] ?? "").Split(',');
				c.User.Notifications.RemoveAll(n => ids.Contains(n.Id.ToString()));
				return null;
			});
			Delete("/notifications/{id}", c => { c.User.Notifications.RemoveAll(n => n.Id <= c.Long("id")); return null; });

			// Menus, features and settings
			Get("/menuActions/menuActions/{key}", c => Menu(c, c["key"]));
			Post("/menuActions/purseSend/{purse}", c => PurseMenu(c, "purseSend"));
			Post("/menuActions/purseTopup/{purse}", c => PurseMenu(c, "purseTopup"));
			Post("/menuActions/transactions", c => Menu(c, "transactions"));
			Get("/availableFeatures", c => c.Store.Features);
			Get("/settings", c => c.User.Settings);
			Put("/settings/save", c =>
			{
				c.User.Settings.NotCorrespondentPermissions = (TalvoTorWebModelsSettingsSettingsModel.NotCorrespondentPermissionsEnum)
					(int)c.Body<TalvoTorWebModelsSettingsSaveSettingsModel>().NotCorrespondentPermissions;
				return null;
			});
			Get("/settings/creditSettings", c => c.User.CreditSettings);
			Put("/settings/saveCreditSettings", c => { c.User.CreditSettings = c.Body<TalvoTorWebModelsSettingsCreditSettingsModel>(); return null; });

			// Correspondents and users
			Get("/correspondents", c => c.User.Correspondents.Select(x => (u: c.Store.FindUser(x.Key), nick: x.Value)).Where(x => x.u != null)
				.Select(x => new TalvoTorWebModelsCorrespondentsCorrespondent { Wmid = x.u.Wmid, Nick = x.nick ?? x.u.Nick, BL = x.u.BL, TL = x.u.TL }).ToList());
			Post("/correspondents/add", c =>
			{
				var wmid = c.Body<TalvoTorWebModelsCorrespondentsAddModel>().Wmid;
				if (c.Store.FindUser(wmid) == null)
					throw new Refusal(404, "No such WMID");
				c.User.Correspondents.TryAdd(wmid, null);
				return null;
			});
			Put("/correspondents/save/{wmid}", c =>
			{
				if (!c.User.Correspondents.ContainsKey(c["wmid"]))
					throw new Refusal(404, "Not in the list");
				c.User.Correspondents[c["wmid"]] = c.Body<TalvoTorWebModelsCorrespondentsSaveModel>().Nick;
				return null;
			});
			Delete("/correspondents/{wmid}", c => { c.User.Correspondents.Remove(c["wmid"]); return null; });
			Get("/correspondentGroup/list", c => c.Store.GroupsOf(c.User));
			Post("/correspondentGroup/create", c =>
			{
				var g = new TalvoTorWebModelsCorrespondentGroupGroup
				{
					Id = Guid.NewGuid(), Name = c.Body<TalvoTorWebModelsCorrespondentGroupCreateGroupModel>().Name, CanDelete = true, Wmids = new List<string>(),
				};
				c.User.Groups.Add(g);
				return new TalvoTorWebModelsCorrespondentGroupCreateResult(g.Id);
			});
			Put("/correspondentGroup/{groupId}", c =>
			{
				var g = c.User.Groups.FirstOrDefault(x => x.Id == c.Guid("groupId")) ?? throw new Refusal(404, "No such group");
				var m = c.Body<TalvoTorWebModelsCorrespondentGroupMoveToGroupModel>();
				foreach (var other in c.User.Groups)
					other.Wmids?.RemoveAll(w => m.Wmids?.Contains(w) == true);
				(g.Wmids ??= new List<string>()).AddRange(m.Wmids ?? new List<string>());
				g.Expanded = m.Expanded ?? g.Expanded;
				return null;
			});
			Delete("/correspondentGroup/{groupId}", c => { c.User.Groups.RemoveAll(x => x.Id == c.Guid("groupId") && x.CanDelete); return null; });
			Get("/correspondentPermissions/{wmid}", c => c.User.Permissions.TryGetValue(c["wmid"], out var p) ? p
				: new TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions());
			Put("/correspondentPermissions/{wmid}", c =>
			{
				Known(c, c["wmid"]);
				if (!c.User.Permissions.TryGetValue(c["wmid"], out var p))
					c.User.Permissions[c["wmid"]] = p = new TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions();
				// The contact form's switches (messages, invoices, transactions) set their permissions; what an
				// accepted authorization request granted beside them stays, and it leaves these as set (see its accept).
				p.Permissions = (TalvoTorWebModelsCorrespondentPermissionsCorrespondentPermissions.PermissionsEnum)
					((int)p.Permissions & ~Switches | (int)c.Body<TalvoTorWebModelsCorrespondentPermissionsSavePermissionsModel>().Permissions & Switches);
				c.User.PermissionsSet[c["wmid"]] = DateTime.UtcNow;
				return null;
			});
			Get("/usersAuthorization/{wmid}", c =>
			{
				var other = Known(c, c["wmid"]);
				return new TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations
				{
					IsInCorrespondentList = other.Correspondents.ContainsKey(c.User.Wmid),
					Permissions = (TalvoTorWebModelsCorrespondentAuthorizationsCorrespondentAuthorizations.PermissionsEnum)
						(int)(other.Permissions.TryGetValue(c.User.Wmid, out var p) ? p.Permissions : default),
				};
			});
			Get("/notificationsCorrPush/{wmid}", c => c.User.CorrPush.TryGetValue(c["wmid"], out var p) ? p
				: new TalvoTorWebModelsNotificationsCorrPushSettingModel(true, true, true, true));
			Put("/notificationsCorrPush/{wmid}", c => { c.User.CorrPush[c["wmid"]] = c.Body<TalvoTorWebModelsNotificationsCorrPushSettingModel>(); return null; });
			Get("/emailNotifications", c => c.User.EmailNotifications);
			// The alerts' address is set on the site; the app sends the switches alone.
			Put("/emailNotifications/set", c => { var m = c.Body<TalvoTorWebModelsEmailNotificationsEmailNotificationsModel>(); m.Email = c.User.EmailNotifications.Email; c.User.EmailNotifications = m; return null; });
			Get("/userDevices", c => c.Store.Sessions.Where(x => x.Wmid == c.User.Wmid).Select(x => new TalvoTorWebModelsUserDevicesDeviceInfo
			{
				Id = x.Id, App = "TelleTix", AppId = 1, DeviceId = x.Id.ToString(), Created = x.Created, LastActive = x.LastActive,
				IsCurrent = x == c.Session, CanDelete = x != c.Session,
			}).ToList());
			Delete("/userDevices/{id}", c => { c.Store.Sessions.RemoveAll(x => x.Wmid == c.User.Wmid && x.Id == c.Long("id")); return null; });
			Delete("/userDevices/{appid}/{deviceid}", c => { c.Store.Sessions.RemoveAll(x => x.Wmid == c.User.Wmid && x.Id.ToString() == c["deviceid"]); return null; });
			Get("/users", c => (c["wmids"] ?? "").Split(',').Select(c.Store.FindUser).Where(u => u != null).Select(UserView).ToList());
			Get("/users/details/{wmid}", c => UserView(Known(c, c["wmid"])));
			// The app's GetUserRequest and GetUserPassportRequest send a WMID where these take a purse.
			Get("/users/details/purse/{purse}", c => UserView(Known(c, c.Store.OwnerOf(c["purse"]) ?? c["purse"])));
			Get("/usersPurses/{wmid}", c => Known(c, c["wmid"]).Purses.Select(p => p.PurseName).ToList());
			Get("/userPassport/{wmid}", c => Passport(Known(c, c["wmid"])));
			Get("/userPassport/purse/{purse}", c => Passport(Known(c, c.Store.OwnerOf(c["purse"]) ?? c["purse"])));
			Get("/passport", c => { c.User.Passport.RegisterDate = c.User.RegistrationDate; return c.User.Passport; });
			Get("/passport/countries", c => Countries);
			Post("/passport/requestFormalPassport", c => { c.User.FormalPassportRequest = c.Body<TalvoTorWebModelsPassportRequestFormalPassportModel>(); return null; });
			Post("/passport/uploadDocument", c =>
			{
				var m = c.Body<TalvoTorWebModelsPassportUploadDocumentModel>();
				if (m?.Data == null || m.Data.Length == 0) throw new Refusal(400, "No document");
				if (m.Type == TalvoTorWebModelsPassportUploadDocumentModel.TypeEnum.NUMBER_2) c.User.Passport.PhotoId = true;
				return null;
			});

			// Transfers: initiate, read the details, complete
			Handler initiate = c =>
			{
				var m = c.Body<TalvoTorWebModelsWmTransactionInitiateTransactionModel>();
				var id = c.Store.Initiate(c.User, m.FromPurse, m.ToPurse, m.Amount, m.Notes);
				if (m.ProtectionType != 0)
					c.Store.ProtectedOperations[id] = new Store.Protection { Type = (int)m.ProtectionType, Period = m.ProtectionPeriod, Code = m.ProtectionCode };
				return Started(id);
			};
			Post("/wmTransaction/initiate", initiate);
			Post("/wmTransaction/initiate/{systemId}", initiate);
			Get("/wmTransaction/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				return new TalvoTorWebModelsWmTransactionTransDetailsModel { FromPurse = op.From, ToPurse = op.To, Amount = op.Amount, Notes = op.Notes,
					Protection = c.Store.ProtectedOperations.TryGetValue(c.Guid("operationId"), out var p) ? (p.Type == 2 ? $"By code, {p.Period} days" : $"For {p.Period} days") : null };
			});
			Put("/wmTransaction/complete/{operationId}", c => new TalvoTorWebModelsCreateResult(c.Store.CompleteTransfer(c.User, c.Guid("operationId")).Id));

			// Confirmation of a started operation (the app's submit confirmation: ManualConfirm)
			Post("/confirmation", c =>
			{
				var m = c.Body<TalvoTorWebModelsConfirmationConfirmationInitiateRequest>();
				// A sign-in waiting for its second factor has no session yet.
				var user = c.User ?? c.Store.LoginUser(m.OperationId);
				c.Store.GetOperation(user, m.OperationId);
				var r = new TalvoTorWebModelsConfirmationConfirmationInitiateResult { ConfirmationId = Guid.NewGuid(), Account = user.Wmid, AnswerLength = 5 };
				c.Store.Confirmations[r.ConfirmationId] = r;
				SendCode(m, r, c.Store, user);
				return r;
			}, true);
			Get("/confirmation/{confirmationId}", c => c.Store.Confirmations.TryGetValue(c.Guid("confirmationId"), out var r) ? r : throw new Refusal(404, "No such confirmation"));
			Put("/confirmation/{confirmationId}", c => { CheckCode(c); return c.Store.Confirmations.ContainsKey(c.Guid("confirmationId")) ? null : throw new Refusal(404, "No such confirmation"); }, true);

			// The device's push registration is kept per user (no pushes go out); the app's journal is kept nowhere.
			Post("/push/addRegistrationId", c =>
			{
				var m = c.Body<TalvoTorWebModelsPushAddRegistrationIdModel>();
				c.User.PushRegIds.RemoveAll(x => x.RegId == m.RegId);
				c.User.PushRegIds.Add(m);
				return null;
			});
			Post("/journal/write", c => null);

			// Check-in: the points a device sends and its settings are kept per user
			Post("/wmCheckIn/addCheckPoints", c => { c.User.CheckPoints.AddRange(c.Body<TalvoTorWebModelsWmCheckInAddCheckPointsModel>().Points ?? new List<TalvoTorWebModelsWmCheckInCheckPoint>()); return null; });
			Put("/wmCheckIn/setClientSettings", c => { c.User.CheckInSettings = c.Body<TalvoTorWebModelsWmCheckInSetClientSettingsModel>(); return null; });

			// Files: a folder's content page by page (its own, a fixed folder or the files exchanged with a WMID), folders made, renamed, deleted; files sent
			Get("/wmFiles/folder/{page}/{pageSize}/{id}", c =>
			{
				var id = c["id"];
				var q = c["searchQuery"];
				var items = c.User.Files.Where(f => id.Length == 12 && id.All(char.IsDigit)
						? (f.ParentId == "incoming" && f.Sender?.Wmid == id && c.Int("status") != 2) || (f.ParentId == "outgoing" && f.AllowedWmids?.Any(w => w.Wmid == id) == true && c.Int("status") != 1)
						: f.ParentId == id)
					.Where(f => string.IsNullOrEmpty(q) || f.Name.Contains(q, StringComparison.OrdinalIgnoreCase))
					.OrderByDescending(f => f.IsDir).ThenByDescending(f => f.Updated ?? f.Created);
				return new TalvoTorWebModelsWmFilesFolderModel
				{
					Item = new TalvoTorWebModelsWmFilesFolderItemModel { Id = id, IsDir = true, Name = c.User.Files.FirstOrDefault(f => f.Id == id)?.Name ?? id },
					Content = items.Skip((Math.Max(c.Int("page"), 1) - 1) * c.Int("pageSize")).Take(c.Int("pageSize")).ToList(),
				};
			});
			Get("/wmFiles/file/{id}", c => File(c, c["id"]));
			Post("/wmFiles/createFolder/{parentid}", c =>
			{
				var f = new TalvoTorWebModelsWmFilesFolderContentModel
				{
					Id = c.Store.NextId().ToString("x8"), Name = c.Body<TalvoTorWebModelsWmFilesCreateFolderModel>().Name, IsDir = true,
					ParentId = c["parentid"], UserId = c.User.Wmid, Created = DateTime.UtcNow,
				};
				c.User.Files.Add(f);
				return FolderItem(f);
			});
			Handler edit = c =>
			{
				var f = File(c, c["id"]);
				var m = c.Body<TalvoTorWebModelsWmFilesEditFolderModel>();
				f.Name = m.Name ?? f.Name;
				f.Shared = m.Shared ?? f.Shared;
				f.Updated = DateTime.UtcNow;
				return FolderItem(f);
			};
			Put("/wmFiles/editFolder/{id}", edit);
			Put("/wmFiles/editFile/{id}", edit);
			Handler delete = c =>
			{
				var gone = new HashSet<string> { File(c, c["id"]).Id };
				while (c.User.Files.RemoveAll(f => gone.Contains(f.Id) || gone.Contains(f.ParentId) && gone.Add(f.Id)) > 0) { }
				return null;
			};
			Delete("/wmFiles/folder/{id}", delete);
			Delete("/wmFiles/file/{id}", delete);
			Get("/wmFiles/contacts/{page}", c => c.User.Files.Where(f => !f.IsDir && (f.ParentId == "incoming" || f.ParentId == "outgoing"))
				.SelectMany(f => f.ParentId == "incoming" ? new[] { (Wmid: f.Sender?.Wmid, In: 1, Unread: f.Unread ? 1 : 0) } : f.AllowedWmids.Select(w => (w.Wmid, In: 0, Unread: 0)))
				.GroupBy(x => x.Wmid).Where(g => g.Key != null && c.Int("page") <= 1)
				.Select(g => new TalvoTorWebModelsWmFilesContactModel { Wmid = g.Key, Nick = c.Store.FindUser(g.Key)?.Nick, Incoming = g.Sum(x => x.In), Outgoing = g.Count(x => x.In == 0), Unread = g.Sum(x => x.Unread) })
				.Where(x => string.IsNullOrEmpty(c["searchQuery"]) || (x.Wmid + x.Nick).Contains(c["searchQuery"], StringComparison.OrdinalIgnoreCase)).ToList());
			Post("/wmFiles/sendFile/{id}/{wmid}", c =>
			{
				var m = c.Store.View(SendFile(c, c["id"], c["wmid"]), c.User);
				return new TalvoTorWebModelsMessageCreateResult { Id = m.Id, SentDate = m.SentDate, Subject = m.Subject, Text = m.Text };
			});

			// Events: the user's groups, the feed (all of it or a group's), marked read
			Get("/caldetor/groups", c => new TalvoTorWebModelsCaldeTorGroupsModel { Items = c.User.EventGroups, Total = c.User.EventGroups.Count });
			Get("/caldetor/group/{id}", c => Group(c, c["id"]));
			Put("/caldetor/groups/{id}", c => { Group(c, c["id"]).NewEvents = 0; return null; });
			Put("/caldetor/groups", c => { c.User.EventGroups.ForEach(g => g.NewEvents = 0); return null; });
			Handler feed = c => c.Store.Feed.Where(e => (c.Int("id") == 0 || e.Id < c.Int("id")) && (c["group"] == null || e.Data?.Group?.Uid == c["group"]))
				.Reverse().Take(c.Int("count")).Select(f => c.Store.AsSeenBy(f, c.User)).ToList();
			Get("/caldetor/feed/{id}/{count}/{dir}", feed);
			Get("/caldetor/feed/{group}/{id}/{count}/{dir}", feed);
			// The ids come as ids[0], ids[1], ... (as the API's extensions send them)
			Func<Call, IEnumerable<int>> ids = c => Enumerable.Range(0, int.MaxValue).Select(i => c[$"ids[{i}]"]).TakeWhile(x => x != null).Select(int.Parse);
			Get("/caldetor/feed/stats", c => ids(c)
				.Select(id => new TalvoTorWebModelsCaldeTorFeedStatsViewModel { EventId = id, IsNew = !c.User.EventsRead.Contains(id) }).ToList());
			Put("/caldetor/feed", c => { c.User.EventsRead.UnionWith(ids(c)); return null; });
			Get("/caldetor/reactions/info", c => c.Store.EventReactionKinds);
			// A post goes to the end of the feed (into its group when it names one), with the files it
			// names (uploaded by /fast_upload) as its attachments; an event is read by its id
			Post("/caldetor", c =>
			{
				var m = c.Body<TalvoTorWebModelsCaldeTorCreateEventModel>();
				var e = new TalvoTorWebModelsCaldeTorEventViewModel
				{
					Id = (int)c.Store.NextId(), Message = m.Text, DateCreated = DateTime.UtcNow, CanReact = true,
					Author = new TalvoTorWebModelsCaldeTorUserFriendPublicDataViewModel { Wmid = c.User.Wmid, Nickname = c.User.Nick },
					Group = m.Group == null ? null : Group(c, m.Group),
					Attachments = m.Files?.Select(id => File(c, id)).Select(f => new TalvoTorWebModelsCaldeTorAttachmentViewModel { Id = f.Id, Name = f.Name, Size = f.Size, ContentType = f.ContentType }).ToList(),
				};
				c.Store.Feed.Add(new TalvoTorWebModelsCaldeTorFeedItemModel { Id = e.Id, Type = TalvoTorWebModelsCaldeTorFeedItemModel.TypeEnum.NUMBER_0, Data = new TalvoTorWebModelsCaldeTorFeedItemDataModel
				{
					Id = e.Id, Message = e.Message, DateCreated = e.DateCreated, CanReact = true, Author = e.Author, Group = e.Group, Attachments = e.Attachments,
					Events = new List<TalvoTorWebModelsCaldeTorEventViewModel> { e },
				} });
				return e;
			});
			// An event's discussion: comments added, read a page older (dir 0) or newer (dir 1) than a comment (0: the newest), or around one
			Post("/caldetor/discussion/{eventId}", c =>
			{
				var m = c.Body<TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel>();
				var parent = c.Store.Comments.FirstOrDefault(x => x.Id == m.ParentId);
				var comment = new TalvoTorWebModelsCaldeTorDiscussDataViewModel
				{
					Id = (int)c.Store.NextId(), EventId = c.Int("eventId"), ParentId = parent?.Id, Depth = parent == null ? 0 : parent.Depth + 1,
					Message = m.Text, DateCreated = DateTime.UtcNow, CanReact = true,
					Author = new TalvoTorWebModelsCaldeTorUserPublicDataViewModel { Wmid = c.User.Wmid, Nickname = c.User.Nick },
				};
				c.Store.Comments.Add(comment);
				return comment;
			});
			Get("/caldetor/discussion/{id}/{edgeId}/{count}/{dir}", c =>
			{
				var all = c.Store.Comments.Where(x => x.EventId == c.Int("id")).ToList();
				int edge = c.Int("edgeId"), count = c.Int("count");
				return (c.Int("dir") == 1 ? all.Where(x => x.Id > edge).Take(count)
					: all.Where(x => edge == 0 || x.Id < edge).Reverse().Take(count).Reverse()).Select(x => c.Store.AsSeenBy(x, c.User)).ToList();
			});
			Get("/caldetor/discussion/neighbors/{id}/{commentId}/{count}", c =>
			{
				var all = c.Store.Comments.Where(x => x.EventId == c.Int("id")).ToList();
				var at = Math.Max(0, all.FindIndex(x => x.Id == c.Int("commentId")) - c.Int("count") / 2);
				return all.Skip(at).Take(c.Int("count")).Select(x => c.Store.AsSeenBy(x, c.User)).ToList();
			});
			Get("/caldetor/discussion/initdata/{id}", c =>
			{
				var all = c.Store.Comments.Where(x => x.EventId == c.Int("id")).ToList();
				c.Store.SeenOf(c.Int("id"))[c.User.Wmid] = DateTime.UtcNow;
				return new TalvoTorWebModelsCaldeTorDiscussionInitDataModel(new TalvoTorWebModelsCaldeTorDiscussUnreadListViewModel(new List<TalvoTorWebModelsCaldeTorDiscussNewViewModel>()),
					new TalvoTorWebModelsCaldeTorDiscussStatsDataViewModel(all.Count, all.FirstOrDefault()?.Id, all.LastOrDefault()?.Id));
			});
			Get("/caldetor/discussion/pinned/{id}/{page}/{count}", c => new TalvoTorWebModelsCaldeTorDiscussionPinnedListModel(0, new List<TalvoTorWebModelsCaldeTorPinnedDiscussViewModel>()));
			Get("/caldetor/event/{eventId}", c => c.Store.AsSeenBy(Event(c, c.Int("eventId")), c.User));

			// A link to one of the service's own sites (*.example) opens signed in: it comes back with a one-time token
			Get("/outerLink/{url}", c =>
			{
				var url = Uri.UnescapeDataString(c["url"]);
				if (!Uri.TryCreate(url, UriKind.Absolute, out var u) || !u.Host.EndsWith(".example"))
					throw new Refusal(404, "Not a link of this service");
				var token = Guid.NewGuid().ToString("N");
				return new TalvoTorWebModelsOuterLinkOuterLinkModel(url + (u.Query.Length > 0 ? "&" : "?") + "token=" + token, token);
			});

			// Exchange between two of the user's purses at the data file's rates, without commission
			Get("/exchange/rates/{from}/{to}", c =>
			{
				var rate = c.Store.Rate(c["from"], c["to"]);
				return new TalvoTorWebModelsExchangeRates { DirectRates = rate, InverseRates = 1 / rate, MaxAmount = 100000 };
			});
			Post("/exchange/initiate", c =>
			{
				var m = c.Body<TalvoTorWebModelsExchangeInitiateModel>();
				var rate = (decimal)c.Store.Rate(m.FromPurse?.Substring(0, 1), m.ToPurse?.Substring(0, 1));
				// Buy (0) names the amount to receive, Sell (1) the amount to give.
				var (give, get) = (int)m.Mode == 0 ? (Math.Round(m.Amount / rate, 2), m.Amount) : (m.Amount, Math.Round(m.Amount * rate, 2));
				return Started(c.Store.Initiate(c.User, m.FromPurse, m.ToPurse, give, "Exchange", 0, get));
			});
			Get("/exchange/details/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				var rate = c.Store.Rate(op.From.Substring(0, 1), op.To.Substring(0, 1));
				return new TalvoTorWebModelsExchangeDetailsModel
				{
					FromPurse = op.From, ToPurse = op.To, Amount = op.Amount, AmountToReceive = op.Received, DirectRates = rate, InverseRates = 1 / rate,
				};
			});
			Put("/exchange/complete/{operationId}", c => { c.Store.Complete(c.User, c.Guid("operationId")); return null; });

			// Transactions history
			Get("/transactions/{id}", c => c.Store.History(c.User).FirstOrDefault(t => t.Id == c.Long("id")) ?? throw new Refusal(404, "No such transaction"));
			Get("/transactions/{date}/{count}", c => Page(c.Store.History(c.User)
				.Where(t => t.CreateDate < c.Date("date") && (c["wmid"] == null || t.CorrWmid == c["wmid"])), c.Int("count")));
			Get("/transactions/{systemId}/{purse}/{date}/{count}", c => Page(c.Store.PurseHistory(c.User, c.Int("systemId"), c["purse"])
				.Where(t => t.CreateDate < c.Date("date")), c.Int("count")));
			Get("/transactions/{wmid}/{date}/new", c => c.Store.History(c.User).Where(t => t.CorrWmid == c["wmid"] && t.CreateDate > c.Date("date")).ToList());
			Post("/transactions/{wmid}/new", c => c.Store.History(c.User).Where(t => t.CorrWmid == c["wmid"] && t.UpdateStamp > Stamp(c)).ToList());
			foreach (var filter in new[] { "", "/{filterType}/{filterValue}" })
				Get("/transactions/{from}_{to}/{page}/{pageSize}/{sortingDir}/{sorting}" + filter, c => ListPage(c, c.Store.History(c.User), t => t.CreateDate,
					(t, type, v) => type == 1 ? PurseId(c, t.Purse) == v : t.CorrWmid == v, (d, n, start) => new TalvoTorWebModelsTransactionsTransactionsListPage { Data = d, Total = n, From = start, To = c.Date("to") }));
			Delete("/transactions/{id}", c => { c.Store.ReturnTransfer(c.User, c.Long("id")); return null; });

			// Invoices: issue, incoming, outgoing, pay, refuse
			Handler create = c =>
			{
				var m = c.Body<TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel>();
				if (!c.User.Purses.Any(p => p.PurseName == m.Purse))
					throw new Refusal(400, "The purse is not yours");
				if (c.Store.FindUser(m.Wmid) == null)
					throw new Refusal(404, "No such WMID");
				if (m.Amount <= 0)
					throw new Refusal(400, "The amount must be above zero");
				var b = new Store.Bill
				{
					Id = c.Store.NextId(), Issuer = c.User.Wmid, Purse = m.Purse, Payer = m.Wmid, Amount = m.Amount,
					Description = m.Description, Address = m.Address, IssueDate = DateTime.UtcNow,
					TimeLive = m.TimeLive ?? 0, ProtectionPeriod = m.ProtectionPeriod ?? 0, StoreOrderId = m.StoreOrderId ?? 0,
				};
				c.Store.Invoices.Add(b);
				return new TalvoTorWebModelsCreateResult(b.Id);
			};
			Post("/outgoingInvoices/create", create);
			Post("/outgoingInvoices/create/{systemId}", create);
			foreach (var incoming in new[] { true, false })
			{
				var root = incoming ? "/incomingInvoices" : "/outgoingInvoices";
				Get(root + "/{id}", c => c.Store.Bills(c.User, incoming).FirstOrDefault(b => b.Id == c.Long("id")) ?? throw new Refusal(404, "No such invoice"));
				Get(root + "/listAll/{date}/{count}", c => Page(c.Store.Bills(c.User, incoming)
					.Where(b => b.IssueDate < c.Date("date") && (c["wmid"] == null || b.CorrWmid == c["wmid"])), c.Int("count")));
				Post(root + "/new/{wmid}/{date}", c => c.Store.Bills(c.User, incoming).Where(b => b.CorrWmid == c["wmid"] && b.IssueDate > c.Date("date")).ToList());
				Post(root + "/new/{wmid}", c => c.Store.Bills(c.User, incoming).Where(b => b.CorrWmid == c["wmid"] && b.UpdateStamp > Stamp(c)).ToList());
			}
			foreach (var filter in new[] { "", "/{filterType}/{filterValue}" })
			{
				const string paged = "/list/{from}/{to}/{page}/{pageSize}/{sortingDir}/{sorting}";
				Get("/incomingInvoices" + paged + filter, c => ListPage(c, c.Store.Bills(c.User, true), b => b.IssueDate, (b, type, v) => b.CorrWmid == v,
					(d, n, start) => new TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage { Data = d, Total = n, From = start, To = c.Date("to") }));
				Get("/outgoingInvoices" + paged + filter, c => ListPage(c, c.Store.Bills(c.User, false), b => b.IssueDate,
					(b, type, v) => type == 1 ? PurseId(c, b.IssuerPurse) == v : b.CorrWmid == v,
					(d, n, start) => new TalvoTorWebModelsOutgoingInvoicesOutgoingInvoicesListPage { Data = d, Total = n, From = start, To = c.Date("to") }));
				Get("/messages" + paged + filter, c => ListPage(c, c.Store.MessagesOf(c.User)
					.OrderByDescending(m => m.Id).Select(m => c.Store.View(m, c.User)), m => m.SentDate, (m, type, v) => type == 1 ? m.IsIncome : m.CorrWmid == v,
					(d, n, start) => new TalvoTorWebModelsMessagesMessagesListPage { Data = d, Total = n, From = start, To = c.Date("to") }));
			}
			Delete("/incomingInvoices/{id}", c =>
			{
				var b = c.Store.Invoices.FirstOrDefault(x => x.Id == c.Long("id") && x.Payer == c.User.Wmid) ?? throw new Refusal(404, "No such invoice");
				if (b.State != 0)
					throw new Refusal(400, "The invoice is closed");
				b.State = 2;
				return null;
			});
			Handler pay = c =>
			{
				var m = c.Body<TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel>();
				var b = c.Store.Invoices.FirstOrDefault(x => x.Id == m.InvoiceId && x.Payer == c.User.Wmid) ?? throw new Refusal(404, "No such invoice");
				if (b.State != 0)
					throw new Refusal(400, "The invoice is closed");
				var id = c.Store.Initiate(c.User, m.FromPurse, b.Purse, b.Amount, b.Description, b.Id);
				if (b.ProtectionPeriod > 0)
					c.Store.ProtectedOperations[id] = new Store.Protection { Type = 1, Period = b.ProtectionPeriod };
				return Started(id);
			};
			Post("/payInvoice/initiate", pay);
			Post("/payInvoice/initiate/{systemId}", pay);
			Get("/payInvoice/{operationId}", c =>
			{
				var op = c.Store.GetOperation(c.User, c.Guid("operationId"));
				return new TalvoTorWebModelsWmTransactionPayInvoiceDetailsModel
				{
					InvoiceId = op.InvoiceId, FromPurse = op.From, ToPurse = op.To, Amount = op.Amount, Notes = op.Notes,
					Protection = c.Store.ProtectedOperations.TryGetValue(c.Guid("operationId"), out var p) ? $"For {p.Period} days" : null,
				};
			});
			Put("/payInvoice/complete/{operationId}", c =>
			{
				var t = c.Store.CompleteTransfer(c.User, c.Guid("operationId"));
				var b = c.Store.Invoices.First(x => x.Id == t.InvoiceId);
				b.State = 1;
				b.PayDate = t.Date;
				b.TransId = t.Id;
				return new TalvoTorWebModelsCreateResult(t.Id);
			});

			// Messages and chats
			Post("/messages/create", c =>
			{
				var m = c.Body<TalvoTorWebModelsMessagesCreateModel>();
				if (c.Store.FindUser(m.Wmid) == null)
					throw new Refusal(404, "No such WMID");
				var msg = new Store.Message { Id = c.Store.NextId(), From = c.User.Wmid, To = m.Wmid, Text = m.Message, Date = DateTime.UtcNow };
				Quote(c, msg, m);
				c.Store.Messages.Add(msg);
				return new TalvoTorWebModelsMessageCreateResult { Id = msg.Id, SentDate = msg.Date, Text = msg.Text, Subject = msg.Subject, IsEditable = true };
			});
			Put("/messages/edit/{id}", c =>
			{
				var msg = c.Store.Messages.FirstOrDefault(x => x.Id == c.Long("id") && x.From == c.User.Wmid) ?? throw new Refusal(404, "No such message");
				msg.Text = c.Body<TalvoTorWebModelsMessagesEditMessageModel>().Message;
				return new TalvoTorWebModelsMessageCreateResult { Id = msg.Id, SentDate = msg.Date, Text = msg.Text, IsEditable = true };
			});
			Get("/messages/{id}", c => c.Store.View(c.Store.MessagesOf(c.User).FirstOrDefault(x => x.Id == c.Long("id"))
				?? throw new Refusal(404, "No such message"), c.User));
			Post("/messages/history/{wmid}/{id}/{count}", c => c.Store.Chat(c.User, c["wmid"]).Where(m => c.Long("id") <= 0 || m.Id < c.Long("id"))
				.Reverse().Take(c.Int("count")).Reverse().Select(m => c.Store.View(m, c.User)).ToList());
			Post("/messages/new/{wmid}/{id}", c => c.Store.Chat(c.User, c["wmid"]).Where(m => m.Id > c.Long("id")).Select(m => c.Store.View(m, c.User)).ToList());
			Get("/messages/recent/{count}", c => Page(c.Store.MessagesOf(c.User)
				.GroupBy(m => m.From == c.User.Wmid ? m.To : m.From).Select(g => g.OrderBy(m => m.Id).Last())
				.OrderByDescending(m => m.Id).Select(m => c.Store.View(m, c.User)), c.Int("count")));
			Get("/messages/state/{wmid}", c => new TalvoTorWebModelsMessagesChatStateModel
			{
				MaxReadMsgId = c.Store.Chat(c.User, c["wmid"]).Where(m => m.From == c.User.Wmid && m.Read).Select(m => m.Id).DefaultIfEmpty(0).Max(),
			});
			Put("/messages/{wmid}/{id}", c => MarkRead(c, m => m.From == c["wmid"] && m.Id <= c.Long("id")));
			Put("/messages/{id}", c => MarkRead(c, m => m.Id == c.Long("id")));
			Put("/messages", c => MarkRead(c, m => (c["ids"] ?? "").Split(',').Contains(m.Id.ToString())));
			Delete("/messages/{wmid}/{all}", c =>
			{
				// The correspondent's chat is cleared too only when asked (all).
				var corr = c["all"] == "true" ? c.Store.FindUser(c["wmid"]) : null;
				c.Store.Clear(c.Store.Chat(c.User, c["wmid"]), corr == null ? new[] { c.User.Wmid } : new[] { c.User.Wmid, corr.Wmid });
				Removed(c.User, c["wmid"], MsgRemType.Messages, DateTime.UtcNow);
				if (corr != null)
					Removed(corr, c.User.Wmid, MsgRemType.Messages, DateTime.UtcNow);
				return null;
			});
			Delete("/recent/history/{date}/{trans}/{inv}", c =>
			{
				var upTo = c.Date("date");
				var kinds = MsgRemType.Messages | (c["trans"] == "true" ? MsgRemType.Trans : 0) | (c["inv"] == "true" ? MsgRemType.Invoices : 0);
				foreach (var wmid in c.Store.MessagesOf(c.User).Select(m => m.From == c.User.Wmid ? m.To : m.From).Distinct().ToList())
					Removed(c.User, wmid, kinds, upTo);
				c.Store.Clear(c.Store.MessagesOf(c.User).Where(m => m.Date <= upTo), c.User.Wmid);
				return null;
			});
			Get("/recent/removeInfo/{date}", c => c.User.Removed.Where(r => r.Updated > c.Date("date")).ToList());
			Get("/recent/recentItems/{count}", c => new TalvoTorWebModelsRecentRecentItemsModel
			{
				Messages = (List<TalvoTorWebModelsMessagesMessage>)All.First(r => r.Template == "/messages/recent/{count}").Handler(c),
				Transactions = Page(c.Store.History(c.User), c.Int("count")),
				IncomingInvoices = Page(c.Store.Bills(c.User, true), c.Int("count")),
				OutgoingInvoices = Page(c.Store.Bills(c.User, false), c.Int("count")),
				Counters = new List<TalvoTorWebModelsRecentCounter>(),
			});
			Put("/recent/markRead", c =>
			{
				var ids = c.Body<TalvoTorWebModelsRecentMarkReadModel>().MsgIds ?? new List<long?>();
				return MarkRead(c, m => ids.Contains(m.Id));
			});

			// The routes of each group of jobs, in files of their own beside this one.
			Shell();
			Money();
			Trade();
			Talk();
			Video();
			Links();
			Credit();
			Files();
			Contacts();
			Cards();
			Telepay();
			Events();
			Purses();
		}

		static TalvoTorWebModelsPurseActionsMenuActionsModel Menu(Call c, string key) =>
			c.Store.Menus.TryGetValue(key ?? "", out var menu) ? menu : new TalvoTorWebModelsPurseActionsMenuActionsModel { Items = new List<TalvoTorWebModelsPurseActionsActionMenuItemModel>() };

		static (string Phone, string Code, bool Confirmed) Registration(Call c) =>
			c.Store.Registrations.TryGetValue(c.Guid("operationId"), out var r) ? r : throw new Refusal(404, "No such registration");

		static TalvoTorWebModelsWmFilesFolderContentModel File(Call c, string id) => c.User.Files.FirstOrDefault(f => f.Id == id) ?? throw new Refusal(404, "No such file");

		static TalvoTorWebModelsWmFilesFolderItemModel FolderItem(TalvoTorWebModelsWmFilesFolderContentModel f) => new TalvoTorWebModelsWmFilesFolderItemModel
		{
			Id = f.Id, Name = f.Name, IsDir = f.IsDir, ParentId = f.ParentId, UserId = f.UserId, Shared = f.Shared, Created = f.Created, Updated = f.Updated,
		};

		/// <summary>
		/// Sends a file of the user's to a contact: a copy in each side's files and a message in
		/// their chat naming it (subject "wmfs://{id}?type=...", each side's copy's id), the file's
		/// description as its text.
		/// </summary>
		static Store.Message SendFile(Call c, string id, string wmid)
		{
			var f = File(c, id);
			var to = Known(c, wmid);
			TalvoTorWebModelsWmFilesFolderContentModel Copy(string parent) => new TalvoTorWebModelsWmFilesFolderContentModel
			{
				Id = c.Store.NextId().ToString("x8"), Name = f.Name, Description = f.Description, Size = f.Size, ContentType = f.ContentType, SecureUrl = f.SecureUrl, ParentId = parent,
				Created = DateTime.UtcNow, Sender = new TalvoTorWebModelsWmFilesFileOwnerModel(c.User.Wmid, c.User.Nick),
				AllowedWmids = new List<TalvoTorWebModelsWmFilesFileOwnerModel> { new TalvoTorWebModelsWmFilesFileOwnerModel(wmid, to.Nick) },
			};
			to.Files.Add(Copy("incoming"));
			to.Files[^1].Unread = true;
			c.User.Files.Add(Copy("outgoing"));
			var msg = new Store.Message
			{
				Id = c.Store.NextId(), From = c.User.Wmid, To = wmid, Text = f.Description ?? "", Date = DateTime.UtcNow,
				Subject = "wmfs://{0}?type=" + f.ContentType,
				Files = new Dictionary<string, string> { [wmid] = to.Files[^1].Id, [c.User.Wmid] = c.User.Files[^1].Id },
			};
			c.Store.Messages.Add(msg);
			return msg;
		}

		static TalvoTorWebModelsCaldeTorGroupViewModel Group(Call c, string id) =>
			c.User.EventGroups.FirstOrDefault(g => string.Equals(g.Uid.Replace("-", ""), id.Replace("-", ""), StringComparison.OrdinalIgnoreCase)) ?? throw new Refusal(404, "No such group");

		static readonly List<TalvoTorWebModelsTelepayCountry> Countries = new List<TalvoTorWebModelsTelepayCountry>
		{
			new TalvoTorWebModelsTelepayCountry { Id = 26, Code = "BY", Name = "Belarus" },
			new TalvoTorWebModelsTelepayCountry { Id = 195, Code = "RU", Name = "Russia" },
		};

		static Store.User Known(Call c, string wmid) => c.Store.FindUser(wmid) ?? throw new Refusal(404, "No such WMID");

		static TalvoTorWebModelsUsersUser UserView(Store.User u) => new TalvoTorWebModelsUsersUser
		{
			Wmid = u.Wmid, Nick = u.Nick, BL = u.BL, TL = u.TL, RegistrationDate = u.RegistrationDate,
		};

		static TalvoTorWebModelsUserPassportUserPassportData Passport(Store.User u) => new TalvoTorWebModelsUserPassportUserPassportData
		{
			Wmid = u.Wmid, BL = u.BL, TL = u.TL, RegisterDate = u.RegistrationDate.ToString("yyyy-MM-dd"),
		};

		/// <summary>Every started operation is confirmed by the user's submit alone.</summary>
		static TalvoTorWebModelsInitiateTransactionResult Started(Guid id) => new TalvoTorWebModelsInitiateTransactionResult
		{
			OperationId = id, ConfirmationMethods = TalvoTorWebModelsInitiateTransactionResult.ConfirmationMethodsEnum.NUMBER_128,
		};

		/// <summary>
		/// The stamp of the chat state the app sends (its main, not pseudo-purse, system): what is
		/// newer is new. Stamps are the items' dates as ticks.
		/// </summary>
		static long Stamp(Call c) => c.Body<TalvoTorWebModelsChatChatStatesModel>()?.Items?
			.Where(i => i.PseudoPurseSystemId == 0).Select(i => i.Stamp.ToUniversalTime().Ticks).DefaultIfEmpty(0).Max() ?? 0;

		/// <summary>
		/// A list page of a date range, pages counted from 1, filtered as filterType names (match:
		/// the item, the type, the value); page gets the page's items, their total and where they
		/// start (the first one's date; the range's start when there is none).
		/// </summary>
		static T ListPage<TItem, T>(Call c, IEnumerable<TItem> items, Func<TItem, DateTime> date, Func<TItem, int, string, bool> match, Func<List<TItem>, int, DateTime, T> page)
		{
			DateTime from = c.Date("from"), to = c.Date("to");
			var all = items.Where(x => date(x) >= from && date(x) <= to && (c.Int("filterType") == 0 || match(x, c.Int("filterType"), c["filterValue"]))).ToList();
			return page(all.Skip(Math.Max(0, c.Int("page") - 1) * c.Int("pageSize")).Take(c.Int("pageSize")).ToList(), all.Count, all.Select(date).DefaultIfEmpty(from).Min());
		}

		static string PurseId(Call c, string purse) => c.User.Purses.FirstOrDefault(p => p.PurseName == purse)?.Id.ToString();

		/// <summary>
		/// Notes that the user's chat with wmid lost what it held up to dateLast.
		/// </summary>
		static void Removed(Store.User user, string wmid, MsgRemType kinds, DateTime dateLast) => user.Removed.Add(
			new TalvoTorWebModelsRecentRemoveItemInfoModel { CorrWmid = wmid, InfoType = (int)kinds, Updated = DateTime.UtcNow, DateLast = dateLast });

		static object MarkRead(Call c, Func<Store.Message, bool> which)
		{
			foreach (var m in c.Store.Messages.Where(m => m.To == c.User.Wmid).Where(which))
				m.Read = true;
			return null;
		}
	}
}
