/*
 * Mirrors one day's chat items from an observable list into this group, keeps them sorted and
 * updated on the UI dispatcher, and exposes the day's date with change notification.
 */
using System;
using System.ComponentModel;
using Api.Core;
using App.Core.Model;
using DynamicData;
using DynamicData.Binding;
using IO.Swagger.Model;
using Resx;
using TelleTix.Core.Messages;
using TelleTix.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace TelleTix.ViewModels.Messages
{
	public class ChatDayGroup : Group<ChatItem>
	{
		DateTime date;
		
        public ChatDayGroup(DateTime date, IObservableList<ChatItem> g)
		{
			Date = date;
		
			// Items are ordered by Date, then GroupOrder, then UpdStamp; changes are applied to
			// this group on the dispatcher, and DisposeMany disposes items as they leave the list.
			_disposable = g.Connect()
				.Sort(SortExpressionComparer<ChatItem>.Ascending(x => x.Date).ThenByAscending(x => x.GroupOrder).ThenByAscending(x => x.UpdStamp))
				.MyObserveOnDispatcher()
				.Bind(this)
				.DisposeMany()
				.Subscribe();
		}

		public DateTime Date
		{
			get { return date; }
			set
			{
				date = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Date)));
			}
		}
		
		public override bool Equals(object obj)
		{
			var g = obj as ChatDayGroup;
			// Two groups are equal only when their Dates match and base equality also holds.
			return g != null && Equals(g) && base.Equals(g);
		}

		bool Equals(ChatDayGroup to)
		{
			return Date == to.Date;
		}
	}
}
