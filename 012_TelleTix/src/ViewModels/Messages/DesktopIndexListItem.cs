/*
 * Supplies a recent-list entry for the desktop index view that opens a chat with whatever the
 * entry was built from. Each constructor hands its source object to the base class, keeps the
 * DesktopIndex, then calls AddCa to attach a context menu. Navigate later picks the first
 * available source and asks that view model to change its current chat.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.ViewModels.Correspondents;
using IO.Swagger.Model;

namespace TelleTix.ViewModels.Messages
{
	public class DesktopIndexListItem : RecentListItem
	{
		/// <summary>
		/// Every constructor sets this, and Navigate relies on it.
		/// </summary>
		private readonly DesktopIndex _vm;

		/// <summary>
		/// Sources are checked in a fixed order: message, queued outgoing message, correspondent,
		/// invoice, transaction, then User as the fallback. Only the correspondent and user cases
		/// pass true as the second argument.
		/// </summary>
		protected override Task Navigate()
		{
			if (Message != null)
			{
				return _vm.ChangeCurrentChat(new ChatInitDataSource(Message));
			}
			if (SendingMessage != null)
			{
				return _vm.ChangeCurrentChat(new ChatInitDataSource(SendingMessage));
			}
			if (Corr != null)
			{
				return _vm.ChangeCurrentChat(new ChatInitDataSource(Corr), true);
			}
			if (Invoice != null)
			{
				return _vm.ChangeCurrentChat(new ChatInitDataSource(Invoice.CorrWmid, Invoice.CorrNick));
			}
			if (Transaction != null)
			{
				return _vm.ChangeCurrentChat(new ChatInitDataSource(Transaction.CorrWmid, Transaction.CorrNick));
			}
			return _vm.ChangeCurrentChat(new ChatInitDataSource(User), true);
		}

		public DesktopIndexListItem(DesktopIndex vm, TalvoTorWebModelsMessagesMessage m, List<TalvoTorWebModelsRecentCounter> counters)
			: base(m, counters)
		{
			_vm = vm;
			AddCa();
		}

		public DesktopIndexListItem(DesktopIndex vm, MessageSendingQueueItem m, List<TalvoTorWebModelsRecentCounter> counters)
			: base(m, counters)
		{
			_vm = vm;
			AddCa();
		}

		public DesktopIndexListItem(DesktopIndex vm, TalvoTorWebModelsUsersUser user)
			: base(user)
		{
			_vm = vm;
			AddCa();
		}

		public DesktopIndexListItem(DesktopIndex vm, TalvoTorWebModelsTransactionsTransaction t, List<TalvoTorWebModelsRecentCounter> counters)
			: base(t, counters)
		{
			_vm = vm;
			AddCa();
		}

		public DesktopIndexListItem(DesktopIndex vm, TalvoTorWebModelsInvoice i, bool income, List<TalvoTorWebModelsRecentCounter> counters)
			: base(i, income, counters)
		{
			_vm = vm;
			AddCa();
		}

		public DesktopIndexListItem(DesktopIndex vm, TalvoTorWebModelsCorrespondentsCorrespondent user)
			: base(user)
		{
			_vm = vm;
			AddCa();
		}

		/// <summary>
		/// This runs in each constructor body after the base constructor, so Wmid and Nick hold
		/// what the base set.
		/// </summary>
		private void AddCa()
		{
			QuaritroUserModel userModel = Resolver.Resolve<QuaritroUserModel>();
			IDevicePlatform instance = Resolver.Resolve<IDevicePlatform>();
			AddContextAction(ListItem.GetContextMenu(userModel, Wmid, Nick, instance, null, showCorr: true));
		}
	}
}
