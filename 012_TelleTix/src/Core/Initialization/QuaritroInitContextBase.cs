/*
 * Queues startup work on thread pool threads so that type loading, static initialization, cache
 * creation and construction of Xamarin.Forms controls happen off the calling thread. Each work
 * item constructs or reads objects and discards the result, and GC.KeepAlive keeps an object
 * reachable until that point in its lambda. The items run concurrently in no set order. Nothing
 * waits for them, and an exception inside one is not caught here.
 */
using System;
using System.Threading;
using Microsoft.AppCenter;
using TelleTix.App_Start;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.Core.Initialization
{
	public abstract class QuaritroInitContextBase : InitContext
	{
		public static void RunCommonPreload()
		{
			ThreadPool.QueueUserWorkItem(_ => {
				UnityConfig.Preload();
				QuaritroUserModel.Preload();
			});

			ThreadPool.QueueUserWorkItem(_ => {
				ViewFactory.Preload();
				CommonImageHelper.Preload();
			});

			// Reading AppCenter.Configured only touches the AppCenter class, and the value is
			// discarded.
			ThreadPool.QueueUserWorkItem(a => { var b = AppCenter.Configured; });

			// ZXing's Forms platform initialization runs here on a pool thread rather than on the
			// caller's thread.
			ThreadPool.QueueUserWorkItem(_ => { ZXing.Net.Mobile.Forms.Android.Platform.Init(); });

			ThreadPool.QueueUserWorkItem( _ => {
				new global::App.Utils.SingletonTaskExecutor();
				// Builds and subscribes a throwaway DynamicData list pipeline and discards the
				// subscription.
				var c = new DynamicData.SourceList< int >().Connect().BindFast( out var d ).Subscribe();
			} );

			ThreadPool.QueueUserWorkItem( _ => {
				var dark = QuaritroColorsDark.Instance;
				var light = QuaritroColorsLight.Instance;
				var menu = Resx.SR.ResourceManager.GetString( "MainMenu_Title" );
			} );
		}

		/// <summary>
		/// Resolver must already be able to supply UserManager, SqliteCacheManager and
		/// QuaritroClientSettings by the time these items run.
		/// </summary>
		protected void StartQuaritroPreload()
		{
			ThreadPool.QueueUserWorkItem( async _ => {
				// user cache
				var um = Resolver.Resolve< global::App.Core.Security.UserManager >();
				var wmid = um.RecentWmid;
				// If there is no recent account id, or no stored user for it, no user cache is
				// created.
				if( !string.IsNullOrEmpty( wmid ) ) {
					var user = um.GetUser( wmid );
					if( user != null ) {
						Resolver.Resolve< global::App.Core.Caching.SqliteCacheManager >().CreateUserCache( user );
					}
				}
			} );

			ThreadPool.QueueUserWorkItem( _ => { GC.KeepAlive( Resolver.Resolve< Settings.QuaritroClientSettings >().HideEmptyPurses ); } );

			// common cache
			ThreadPool.QueueUserWorkItem( _ => { Resolver.Resolve< global::App.Core.Caching.SqliteCacheManager >().CreateCommonCache( "common" ); } );
		}
		
		protected void StartXfPreload()
		{
			// Creates Xamarin.Forms image sources and a RelativeLayout with one width-constrained
			// child off the main thread, then lets them go.
			ThreadPool.QueueUserWorkItem( _ => {
				var a = new UriImageSource { Uri = new Uri( "https://gamma.example" ) };
				var b = new FileImageSource { File = "assets/all/loading_placeholder.png" };
				var c = new RelativeLayout();
				c.BindingContext = new object();
				c.Children.Add( new Xamarin.Forms.ContentView(), null, null, Constraint.RelativeToParent( x => x.Width ), null );
				GC.KeepAlive( a );
				GC.KeepAlive( b );
				GC.KeepAlive( c );
			} );

			ThreadPool.QueueUserWorkItem( _ => {
				var listView1 = new ListView();
				listView1.BindingContext = new object();
				GC.KeepAlive( listView1 );

				var itemTemplate = new DataTemplate( typeof( PurseListItemCell ) );

				var listView2 = new ListView() { IsGroupingEnabled = true };
				listView2.GroupShortNameBinding = new Xamarin.Forms.Binding( "GroupName" );
				listView2.BindingContext = new object();

				var b = new global::App.Core.Controls.VerticalStack();
				b.BindingContext = new object();
				b.Children.Add( new Image { BindingContext = new object() } ); 
				b.Children.Add( new Label { BindingContext = new object() } );
				b.Children.Add( new Grid { BindingContext = new object() } );
				b.Children.Add( new MyCachedImage { BindingContext = new object() } );

				GC.KeepAlive( b );
				GC.KeepAlive( new ActionListItem() );
			} );

			ThreadPool.QueueUserWorkItem( _ => {
				var fab = new FormsFab();
				var a = new FabAbsoluteLayout( fab );
				var p = new Page { BindingContext = new object() };
				GC.KeepAlive( fab );
				GC.KeepAlive( a );
			} );
		}
	}
}
