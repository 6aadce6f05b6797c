/*
 * Builds a correspondent profile page entirely in code and binds it to a view model, which the
 * scroll handler expects to be a ProfileV2. The constructor stacks a header (background image
 * behind an avatar, WMID, status badge and three action buttons) over a scrolling column. That
 * column holds, in order, financial relations, file groups, links, a profiles row and an action
 * list. Each section's visibility and content come from bindings to view-model properties, and the
 * whole page sits inside a LoadingView keyed on "LoadingVisible". Scrolling past a fixed offset
 * tells the view model to switch avatar display, and it does so only when the state flips.
 */
using App.Controls;
using App.Core;
using App.Core.Controls;
using App.Core.Extensions;
using App.Droid;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using FFImageLoading.Work;
using Resx;
using System;
using System.Globalization;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Core.Theming;
using TelleTix.ViewModels.Correspondents.Details;
using TelleTix.Views;
using Xamarin.Forms;
using IProfilePartView = TelleTix.ViewModels.Correspondents.Details.ProfileV2;
using MyLinks = TelleTix.ViewModels.Correspondents.Details.LinksPart;
using LinkItem = TelleTix.ViewModels.Messages.LinkAttachement;

namespace TelleTix.Pages.Correspondents
{
	public class Profile : PageBase
	{
		/// <summary>
		/// Bottom margin shared by every content section so they are spaced 10 units apart.
		/// </summary>
		private static readonly Thickness ServicePartsMargin = new Thickness(0, 0, 0, 10);

		/// <summary>
		/// Last avatar state sent to the view model; Sv_Scrolled compares against it so
		/// UpdateAvatar runs only on transitions.
		/// </summary>
		private bool showAvatar;
		public Profile()
		{
			View topControls = GetTopControlsLayout();

			// The background image shares the header grid cell with topControls, so it sits behind
			// them rather than above.
			View bg = CreateBackgroundImage();

			// Starting height used before topControls has been measured.
			bg.HeightRequest = 100;

			// Keeps the background exactly as tall as the controls it sits behind, which follows
			// whatever height the bound WMID, badge and buttons produce.
			topControls.SizeChanged += (sender, args) =>
			{
				bg.HeightRequest = topControls.Height;
			};

			// A single auto-height row and star column holds both children in cell 0,0, overlaying
			// the controls on the image.
			var header = new Grid
			{
				VerticalOptions = LayoutOptions.Start,
				Margin = new Thickness(0, 0, 0, 10),
				BackgroundColor = TelleTix.GuiHelper.Colors.GetAppSpecific().VideoCallPageBackgroundColor,
				RowDefinitions =
				{
					new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto) },
				},
				ColumnDefinitions =
				{
					new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)}
				},
				Children =
				{
					{ bg, 0, 0 },
					{ topControls , 0, 0 },
				}
			};

			var parts = new VerticalStack()
			{
				Padding = new Thickness(10, 0),
				IsClippedToBounds = true
			};
			// Sections appear in the order they are added here: financial relations, files, links,
			// profiles, actions.
			parts.Add(CreateFrLayout());
			parts.Add(CreateAttachmentsLayout());
			parts.Add(CreateLinksLayout());
			parts.Add(CreateProfilesLayout());
			parts.Add(CreateActionsLayout());

			ScrollView sv = new ScrollView
			{
				Content = new VerticalStack(
					header,
					parts
				)
			};
			sv.BackgroundColor = TelleTix.GuiHelper.Colors.LayoutBackgroundColor;
			sv.VerticalOptions = LayoutOptions.FillAndExpand;

			sv.Scrolled += Sv_Scrolled;

			var stack = new VerticalStack()
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			// Spacer as tall as the top toolbar so the scrolling content starts below it, painted
			// in the header color.
			stack.Add(new BoxView
			{
				HeightRequest = TopToolbar.GetToolbarHeight() + 0,
				BackgroundColor = GuiHelper.Colors.GetAppSpecific().VideoCallPageBackgroundColor
			});
			stack.Add(sv);
			// The whole content column stays hidden until the view model reports DataInitiated.
			stack.Bind(IsVisibleProperty, "DataInitiated");

			// The floating bottom view is converted from the bound value by BfvConverter and shown
			// only while that value is not null.
			var bottomField = new ContentView
			{
				VerticalOptions = LayoutOptions.End
			}
			.Bind(ContentView.ContentProperty, "BottomFloatingField", converter: t => BfvConverter.Obj)
			.Bind(IsVisibleProperty, "BottomFloatingField", converter: t => NotNullConverter.Obj);
			stack.Add(bottomField);

			// LoadingView wraps the stack and uses the "LoadingVisible" property to show loading
			// state.
			Content = new LoadingView(stack, "LoadingVisible");
		}

		/// <summary>
		/// Converts the scroll offset into a show/hide avatar flag with a 150 threshold; for
		/// example, scrolling from 140 to 160 sends true once, further scrolling to 300 sends
		/// nothing, and returning to 149 sends false.
		/// </summary>
		private void Sv_Scrolled(object sender, ScrolledEventArgs e)
		{
			double y = e.ScrollY;

			// Scroll events that arrive while the binding context is not a ProfileV2 are ignored,
			// and showAvatar is left unchanged.
			if (BindingContext is ProfileV2 vm)
			{
				bool val = y >= 150;

				if (showAvatar != val)
				{
					showAvatar = val;
					vm.UpdateAvatar(val);
				}
			}

		}

		/// <summary>
		/// Header column: a 150-unit avatar bound to "Avatar", the WMID row, the status badge and
		/// the three top buttons, stacked top to bottom.
		/// </summary>
		protected View GetTopControlsLayout()
		{
			return new VerticalStack(
				CreateAvatar("Avatar"),
				GetWmidLayout(),
				GetBlTlLayout(),
				GetTopButtons()
			)
			{
				VerticalOptions = LayoutOptions.Start,
				Padding = new Thickness(0, 0, 0, 10)
			};
		}

		/// <summary>
		/// Renders each item of the bound "Actions" collection with ActionsView; each row binds its
		/// own NavigateCommand.
		/// </summary>
		private View CreateActionsLayout()
		{
			var layout = new BindableStack(Orientation.Vertical)
			{
			};
			BindableLayout.SetItemTemplate(layout, ActionsTemplate);
			layout.SetBinding(BindableLayout.ItemsSourceProperty, "Actions");
			return layout;
		}

		/// <summary>
		/// Fixed pair of buttons, not driven by a collection; their text is literal, and their
		/// commands bind to PassportCommand and EventsCommand on the page's view model.
		/// </summary>
		private View CreateProfilesLayout()
		{
			var myPassportBtn = new ProfileButton(ImageExtensions.GetCorrPassportBwIcon(130), "Passport", "PassportCommand");
			var eventsBtn = new ProfileButton((FileImageSource)ImageHelper.Actions.Events, "Events", "EventsCommand");

			var hstack = new HorizontalStack(
				myPassportBtn,
				eventsBtn
			);
			hstack.SetSpacing(5);

			var stack = new VerticalStack(
				GetPartLabel(SR.Correspondent_Details_Profiles + ":", null, null),
				hstack
			)
			{
				Margin = ServicePartsMargin,
			};
			stack.SetSpacing(5);

			return stack;
		}

		/// <summary>
		/// One FilesPartTemplate per item in "FilesParts"; the whole list is hidden when ShowFiles
		/// is false, and each part also binds its own "Visible".
		/// </summary>
		private View CreateAttachmentsLayout()
		{
			var layout = new BindableStack(Orientation.Vertical)
			{
			};
			BindableLayout.SetItemTemplate(layout, FilesPartsTemplate);
			layout.SetBinding(BindableLayout.ItemsSourceProperty, "FilesParts");
			layout.SetBinding(IsVisibleProperty, "ShowFiles");
			return layout;
		}

		/// <summary>
		/// Rebinding BindingContext to "LinksPart" means every binding inside LinksLayout resolves
		/// against that sub-object, not the page view model.
		/// </summary>
		private View CreateLinksLayout()
		{
			var layout = new LinksLayout()
			{
			};

			layout.SetBinding(BindingContextProperty, "LinksPart");
			return layout;
		}


		/// <summary>
		/// Header button with a white-tinted 30-unit icon and white caption inside a rounded frame;
		/// cmdBinding is the view-model command path handed to the touch effect along with the
		/// normal and pressed toolbar colors.
		/// </summary>
		private class TopButton : Frame
		{
			public TopButton(ImageSource img, string text, string cmdBinding)
			{
				int imageSize = 30;
				Color textColor = Color.White;

				// TintTransformation with solid color repaints every opaque pixel of the icon
				// white, whatever colors the source image has.
				View buttonImage = new MyCachedImage
				{
					WidthRequest = imageSize,
					HeightRequest = imageSize,
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.Center,
					Source = img
				}.Transform(new TintTransformation(Color.White.ToHexNoAlpha())
				{
					EnableSolidColor = true
				});


				Label buttonText = new Label
				{
					TextColor = textColor,
					FontSize = GuiHelper.Styling.ListItemDateFontSize,
					FontFamily = GuiHelper.Styling.FontFamily,
					LineBreakMode = LineBreakMode.TailTruncation,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Text = text
				};

				var imageGrid = new Grid
				{
					ColumnSpacing = 0,
					RowSpacing = 0,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					RowDefinitions =
					{
						new RowDefinition{ Height = new GridLength(1, GridUnitType.Star) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition {  Width = new GridLength(1, GridUnitType.Star) }
					},
					Children =
					{
						{buttonImage, 0, 0 }
					}
				};

				var layout = new VerticalStack()
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.Start,
					BackgroundColor = Color.Transparent,
				};
				layout.SetSpacing(3);

				// The two 1-unit-tall spacers above and below force the content to at least 80
				// units wide, so buttons with short captions keep equal widths.
				int spacerWidth = 80;
				layout.Add(new BoxView
				{
					HeightRequest = 1,
					WidthRequest = spacerWidth
				});
				layout.Add(imageGrid);
				layout.Add(buttonText);
				layout.Add(new BoxView
				{
					HeightRequest = 1,
					WidthRequest = spacerWidth
				});

				Padding = new Thickness(10);
				HasShadow = false;
				CornerRadius = 10;
				Content = layout;
				this.AddTouchEffect(TelleTix.GuiHelper.Colors.GetAppSpecific().TopToolbarButtonBackground, TelleTix.GuiHelper.Colors.GetAppSpecific().TopToolbarPressedButtonBackground, cmdBinding);
			}
		}

		/// <summary>
		/// Same layout as TopButton, but the icon and text use the accent color, the frame has a
		/// border, and the touch effect uses the layout background and chat date color.
		/// </summary>
		private class ProfileButton : Frame
		{
			public ProfileButton(ImageSource img, string text, string cmdBinding)
			{
				Color iconColor = TelleTix.GuiHelper.Colors.Accent;
				int imageSize = 30;
				Color textColor = iconColor;

				View buttonImage = new MyCachedImage
				{
					WidthRequest = imageSize,
					HeightRequest = imageSize,
					VerticalOptions = LayoutOptions.Start,
					HorizontalOptions = LayoutOptions.Center,
					Source = img
				}.Transform(new TintTransformation(iconColor.ToHexNoAlpha())
				{
					EnableSolidColor = true
				});


				Label buttonText = new Label
				{
					TextColor = textColor,
					FontSize = GuiHelper.Styling.ListItemDateFontSize,
					FontFamily = GuiHelper.Styling.FontFamily,
					LineBreakMode = LineBreakMode.TailTruncation,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Text = text
				};

				var imageGrid = new Grid
				{
					ColumnSpacing = 0,
					RowSpacing = 0,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					RowDefinitions =
					{
						new RowDefinition{ Height = new GridLength(1, GridUnitType.Star) }
					},
					ColumnDefinitions =
					{
						new ColumnDefinition {  Width = new GridLength(1, GridUnitType.Star) }
					},
					Children =
					{
						{buttonImage, 0, 0 }
					}
				};

				var layout = new VerticalStack()
				{
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					VerticalOptions = LayoutOptions.Start,
					BackgroundColor = Color.Transparent,
				};
				layout.SetSpacing(3);

				int spacerWidth = 80;
				layout.Add(new BoxView
				{
					HeightRequest = 1,
					WidthRequest = spacerWidth
				});
				layout.Add(imageGrid);
				layout.Add(buttonText);
				layout.Add(new BoxView
				{
					HeightRequest = 1,
					WidthRequest = spacerWidth
				});

				Padding = new Thickness(10);
				HasShadow = false;
				CornerRadius = 10;
				Content = layout;
				this.BorderColor = TelleTix.GuiHelper.Colors.GetAppSpecific().EventsOtherUsersReactionBorder;
				this.AddTouchEffect(TelleTix.GuiHelper.Colors.GetAppSpecific().LayoutBackgroundColor, TelleTix.GuiHelper.Colors.ChatDateTextColor, cmdBinding);
			}
		}

		/// <summary>
		/// Row for one entry of "Actions"; the base constructor gets the list-item image size and
		/// 10 units of vertical padding.
		/// </summary>
		private class ActionsView : TelleTixActionListItemView
		{
			public ActionsView()
				: base((int)GuiHelper.Styling.ListItemActionFrameImageSize, new Thickness(0, 10), false)
			{

				TapGestureRecognizer tapper = new TapGestureRecognizer();
				// Resolved against the action item bound to this row, so each row fires its own
				// command.
				tapper.SetBinding(TapGestureRecognizer.CommandProperty, "NavigateCommand");
				GestureRecognizers.Add(tapper);


			}
		}

		/// <summary>
		/// Link tile used by LinksLayout: a 150 by 50 frame that fires the item's Command with the
		/// item itself as the parameter.
		/// </summary>
		public class LinkItemCell : ChatFrame
		{
			public LinkItemCell()
			{
				int size = 50;

				// Width is three times the height, giving 150 by 50 for size 50.
				WidthRequest = size * 3;
				HeightRequest = size;
				Padding = 0;
				BackgroundColor = GuiHelper.Colors.LayoutBackgroundColor;
				Margin = new Thickness(0, 0, 5, 5);
				HasShadow = false;
				CornerRadius = 5;

				var layout = GetLayout(size);

				TapGestureRecognizer tapper = new TapGestureRecognizer();
				tapper.SetBinding(TapGestureRecognizer.CommandProperty, "Command");
				// The "." path passes the whole bound link item as the command parameter.
				tapper.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
				GestureRecognizers.Add(tapper);

				Content = layout;
				// Shrink 0 stops the flex-based repeater from squeezing tiles narrower than their
				// requested width when the row overflows.
				FlexLayout.SetShrink(this, 0);
			}

			/// <summary>
			/// Builds the tile content: a half-size preview image (25 units for size 50) beside up
			/// to three one-line labels for title, description and URL, each hidden when its value
			/// is empty.
			/// </summary>
			private static View GetLayout(int size)
			{
				var img = new MyCachedImage
				{
					WidthRequest = size / 2,
					HeightRequest = size / 2,
					RetryCount = 1,
					RetryDelay = 250,
					CacheDuration = TimeSpan.FromDays(1),
					VerticalOptions = LayoutOptions.Center
				}
				.Bind(CachedImage.AspectProperty, nameof(LinkItem.Preview), converter: t => ListItemImageAspectConverter.Obj)
				.Bind(CachedImage.TransformationsProperty, nameof(LinkItem.Preview), converter: t => LinkItemImageTransformationConverter.Obj)
				.Bind(CachedImage.SourceProperty, nameof(LinkItem.Preview))
				.Bind(CachedImage.ErrorCommandProperty, nameof(LinkItem.ImageLoadingErrorCommand))
				.Bind(IsVisibleProperty, nameof(LinkItem.Preview), converter: t => NotNullConverter.Obj);

				var title = new Label
				{
					LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
					MaxLines = 1,
					FontSize = 10,
					FontFamily = GuiHelper.Styling.FontFamily,
					TextColor = GuiHelper.Colors.ListItemTitleTextColor,
				}
				.Bind(Label.TextProperty, nameof(LinkItem.Title))
				.Bind(IsVisibleProperty, nameof(LinkItem.Title), converter: t => NotEmptyConverter.Obj);
				var desc = new Label
				{
					LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
					MaxLines = 1,
					FontSize = 10,
					FontFamily = GuiHelper.Styling.FontFamily,
					TextColor = GuiHelper.Colors.FormLabelFontColor,
				}
				.Bind(Label.TextProperty, nameof(LinkItem.Description))
				.Bind(IsVisibleProperty, nameof(LinkItem.Description), converter: t => NotEmptyConverter.Obj);
				var link = new Label
				{
					LineBreakMode = GuiHelper.Styling.TailTrunctionLineBreakMode,
					MaxLines = 1,
					FontSize = 10,
					FontFamily = GuiHelper.Styling.FontFamily,
					TextColor = GuiHelper.Colors.LinkColor,
				}
				.Bind(Label.TextProperty, nameof(LinkItem.Url))
				.Bind(IsVisibleProperty, nameof(LinkItem.Url), converter: t => NotEmptyConverter.Obj);

				var textstack = new VerticalStack(title, desc, link)
				{
					VerticalOptions = LayoutOptions.Center,
				};



				var l = new HorizontalStack(img, textstack)
				{
					VerticalOptions = LayoutOptions.Center,
				};
				l.SetLegacySpacing();


				return Wrap(l, size, 5);
			}

			/// <summary>
			/// Puts content in a bordered, rounded, shadowless frame of size by size with the given
			/// padding.
			/// </summary>
			private static Frame Wrap(View inner, int size, int padding = 0)
			{
				return new Frame
				{
					WidthRequest = size,
					HeightRequest = size,
					Padding = padding,
					BorderColor = GuiHelper.Colors.GetAppSpecific().EventsOtherUsersReactionBorder,
					BackgroundColor = GuiHelper.Colors.LayoutBackgroundColor,
					Margin = 0,
					HasShadow = false,
					CornerRadius = 5,
					Content = inner
				};
			}

			/// <summary>
			/// Picks preview transformations by image source type: stream images are tinted solid
			/// in the text color, and every other source is clipped with rounded corners.
			/// </summary>
			public class LinkItemImageTransformationConverter : InstancedValueConverter<LinkItemImageTransformationConverter>
			{
				/// <summary>
				/// Both lists are created once in the static constructor, and the same instances
				/// are returned to every image that binds through this converter.
				/// </summary>
				private static readonly System.Collections.Generic.List<ITransformation> Transform;
				private static readonly System.Collections.Generic.List<ITransformation> RoundTransform;

				public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
				{
					// Any non-stream value, including null, falls through to the rounded
					// transformation.
					if (value is StreamImageSource)
						return Transform;

					return RoundTransform;
				}

				static LinkItemImageTransformationConverter()
				{
					Color c = GuiHelper.Colors.TextColor;
					Transform = new System.Collections.Generic.List<ITransformation>()
					{
						new TintTransformation(c.ToHex())
						{
							EnableSolidColor = true
						}
					};

					RoundTransform = new System.Collections.Generic.List<ITransformation>()
					{
  						new RoundedTransformation(25),
					};
				}
			}
		}


		/// <summary>
		/// Financial relations card: the correspondent's avatar on the left, the user's on the
		/// right, and between them incoming amounts, a two-color proportion bar and the operation
		/// counts for each direction.
		/// </summary>
		private View CreateFrLayout()
		{
			// BindingContext is moved to FinancialRelations, so Income, Outgo, the percents and
			// both avatars resolve against that object.
			var grid = new Grid
			{
				RowSpacing = 1,
				ColumnSpacing = 10,

				Margin = ServicePartsMargin
			}.Bind(BindingContextProperty, nameof(IProfilePartView.FinancialRelations));

			grid.RowDefinitions.Add(new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)}); //amounts
			grid.RowDefinitions.Add(new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)}); //bar
			grid.RowDefinitions.Add(new RowDefinition{ Height = new GridLength(1, GridUnitType.Auto)}); //amount counts

			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }); //left avatar
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); //left amount
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); //right amount
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) }); //right avatar

			var myAvatar = GetFrAvatar("MyAvatar");
			var corrAvatar = GetFrAvatar("CorrAvatar");

			// The correspondent sits in column 0 and the user in column 3; both span all three
			// rows so they stay vertically centered next to the text block.
			grid.Add(corrAvatar, 0, 0);
			grid.Add(myAvatar, 3, 0);
			Grid.SetRowSpan(corrAvatar, 3);
			Grid.SetRowSpan(myAvatar, 3);

			{ //incomes
				// Income is left-aligned in column 1 and Outgo right-aligned in column 2, so the
				// two amounts sit at opposite ends above the bar.
				var label = GetFrAmountLabel("Income", TelleTix.GuiHelper.Colors.PositiveAmountColor);
				label.HorizontalOptions = LayoutOptions.Start;
				var labelCount = GetFrAmountLabel("IncomeCount", TelleTix.GuiHelper.Colors.ListItemDateTextColor);
				labelCount.HorizontalOptions = LayoutOptions.Start;
				grid.Add(label, 1, 0 );
				grid.Add(labelCount, 1, 2);
			}

			{ //outgoes
				var label = GetFrAmountLabel("Outgo", TelleTix.GuiHelper.Colors.NegativeAmountColor);
				label.HorizontalOptions = LayoutOptions.End;
				var labelCount = GetFrAmountLabel("OutgoCount", TelleTix.GuiHelper.Colors.ListItemDateTextColor);
				labelCount.HorizontalOptions = LayoutOptions.End;
				grid.Add(label, 2, 0);
				grid.Add(labelCount, 2, 2 );
			}

			{ //colored bar
				Grid barGrid = new Grid
				{
					ColumnSpacing = 0
				};
				// The bar is one row with two star columns whose widths come from the percentages.
				barGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

				ColumnDefinition cdLeft = new ColumnDefinition();
				// Despite their names, cdRight is added first and carries IncomePercent, and
				// cdLeft is added second and carries OutgoPercent, so the green segment in column
				// 0 tracks income and sits on the left.
				cdLeft.Bind(ColumnDefinition.WidthProperty, "OutgoPercent", converter: t => PercentToGridLengthConverter.Obj);

				ColumnDefinition cdRight = new ColumnDefinition();
				cdRight.Bind(ColumnDefinition.WidthProperty, "IncomePercent", converter: t => PercentToGridLengthConverter.Obj);

				// Example: IncomePercent 70 and OutgoPercent 30 give columns 70* and 30*, so the
				// green part fills 70% of the bar and the red part 30%.
				barGrid.ColumnDefinitions.Add(cdRight); //left amount
				barGrid.ColumnDefinitions.Add(cdLeft); //right amount

				// Bar thickness in units; each colored BoxView is centered vertically in its
				// holder grid.
				int height = 3;

				Grid leftHolderGrid = new Grid();
				leftHolderGrid.Add(new BoxView
				{
					HeightRequest = height, 
					Margin = new Thickness(0, 0, 0, 0), 
					VerticalOptions = LayoutOptions.Center, 
					HorizontalOptions = LayoutOptions.Fill, 
					BackgroundColor = TelleTix.GuiHelper.Colors.PositiveAmountColor },
				0, 
				0);
				barGrid.Add(leftHolderGrid, 0, 0);

				Grid rightholderGrid = new Grid();

				rightholderGrid.Add(new BoxView
				{
					HeightRequest = height, 
					VerticalOptions = LayoutOptions.Center, 
					HorizontalOptions = LayoutOptions.Fill, 
					Margin = new Thickness(0, 0, 0, 0), 
					BackgroundColor = TelleTix.GuiHelper.Colors.NegativeAmountColor },
				0,
				0);
				barGrid.Add(rightholderGrid, 1, 0);

				grid.Add(barGrid, 1, 1);

				// Invisible 1-wide boxes in both middle columns of row 1 keep that auto row at
				// least 20 tall, leaving room around the 3-unit bar.
				grid.Add(new BoxView
				{
					HeightRequest = 20,
					WidthRequest = 1
				},
				1,
				1);

				grid.Add(new BoxView
				{
					HeightRequest = 20,
					WidthRequest = 1
				},
				2,
				1);

				// The bar spans columns 1 and 2, running the full distance between the two
				// avatars.
				Grid.SetColumnSpan(barGrid, 2);
			}

			var stack = new VerticalStack(
				GetPartLabel(SR.Correspondent_Details_FinancialRelations + ":", null, ImageHelper.Icons.ArrowRightMore),
				grid
			);
			stack.SetSpacing(5);

			// Tapping anywhere on the section, header included, runs TransHistoryCommand from the
			// page context, since the stack keeps the page binding context.
			var tapper = new TapGestureRecognizer()
				.Bind(TapGestureRecognizer.CommandProperty, "TransHistoryCommand");

			stack.GestureRecognizers.Add(tapper);

			// The whole section is hidden while FinancialRelations is null.
			stack.Bind(IsVisibleProperty, "FinancialRelations", converter: t => NotNullConverter.Obj);

			return stack;
		}
		/// <summary>
		/// Circular 32-unit avatar whose source binds to the given path, cached for one day.
		/// </summary>
		MyCachedImage GetFrAvatar(string imsBinding)
		{
			var size = 32;
			return new MyCachedImage
			{
				CacheDuration = TimeSpan.FromDays(1),
				WidthRequest = size,
				HeightRequest = size,
				VerticalOptions = LayoutOptions.Center,

			}
			.Bind(CachedImage.SourceProperty, imsBinding)
			.Transform(new CircleTransformation());
		}
		/// <summary>
		/// Single-line amount label in the given color; it binds its text to the given path and
		/// hides itself when that text is empty.
		/// </summary>
		Label GetFrAmountLabel(string textBinding, Color c)
		{
			Label label = new Label
			{
				LineBreakMode = LineBreakMode.NoWrap,
				FontSize = GuiHelper.Styling.ListItemDetailFontSize,
				FontFamily = GuiHelper.Styling.FontFamily,
				TextColor = c,
				LineHeight = 1,
			};

			label.Bind(Label.TextProperty, textBinding);
			label.Bind(IsVisibleProperty, textBinding, converter: t => NotEmptyConverter.Obj);

			return label;
		}
		#region LeftHalfOfCard
		/// <summary>
		/// Three header buttons for chat, sending money and profile, bound to ChatCommand,
		/// SendWmCommand and ThirdCommand.
		/// </summary>
		private static View GetTopButtons()
		{
			var stack = new HorizontalStack
			{
				HorizontalOptions = LayoutOptions.Center
			};
			stack.SetSpacing(10);

			stack.Add(new TopButton(ImageHelper.Actions.Messages, SR.Chat_Title, "ChatCommand"));
			stack.Add(new TopButton(ImageHelper.Actions.SendWm, SR.Purse_List_SendWm, "SendWmCommand"));
			stack.Add(new TopButton(ImageHelper.Actions.UserProfile, SR.Correspondent_Details_Profile_Title, "ThirdCommand"));

			return stack;
		}

		/// <summary>
		/// Section title row. When textIsBinding is true, text is used as a binding path and the
		/// bound value is shown with a trailing colon; otherwise text is shown literally. A
		/// non-null tapBinding makes the whole row tappable, and a non-null rightImage appends an
		/// "All" label and a 20-unit icon.
		/// </summary>
		private static View GetPartLabel(string text, string tapBinding, ImageSource rightImage, bool textIsBinding = false)
		{
			var leftText = new Label
			{
				LineBreakMode = LineBreakMode.NoWrap,
				FontSize = GuiHelper.Styling.ListItemDetailFontSize,
				FontFamily = GuiHelper.Styling.FontFamily,
				TextColor = GuiHelper.Colors.DetailsListItemDetailTextColor,
				LineHeight = 1,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				HorizontalTextAlignment = TextAlignment.Center,
				Text = text
			};

			if (textIsBinding)
			{
			// The binding replaces the Text set in the initializer, so the path string itself is
			// never left on screen once a value binds.
			leftText.Bind(Label.TextProperty, text, stringFormat: "{0}:");
			}
			else
			{
				leftText.Text = text;
			}

			var stack = new HorizontalStack(
				leftText
			);

			// Rows without a command path get no recognizer, so taps pass through to parent
			// gestures such as the financial section's tapper.
			if (tapBinding != null)
			{
				var tap = new TapGestureRecognizer();
				tap.Bind(TapGestureRecognizer.CommandProperty, tapBinding);
				stack.GestureRecognizers.Add(tap);
			}


			int smallButtonSize = 20;

			if (rightImage != null)
			{
				stack.Add(new Label
				{
					LineBreakMode = LineBreakMode.NoWrap,
					FontSize = GuiHelper.Styling.ListItemDetailFontSize,
					FontFamily = GuiHelper.Styling.FontFamily,
					TextColor = GuiHelper.Colors.Accent,
					LineHeight = 1,
					HorizontalOptions = LayoutOptions.Center,
					Text = SR.Correspondent_Details_Profile_All,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalOptions = LayoutOptions.Center,
					TranslationY = -1,
				}
				);

				stack.Add(new MyCachedImage
				{
					WidthRequest = smallButtonSize,
					HeightRequest = smallButtonSize,
					Source = rightImage,
					HorizontalOptions = LayoutOptions.End,
					VerticalOptions = LayoutOptions.Center
				});
			}

			return stack;
		}

		/// <summary>
		/// WMID line in bold white; both the text and the tinted copy icon run CopyWmidCommand, so
		/// either one copies.
		/// </summary>
		protected View GetWmidLayout()
		{
			var wmid = new Label
			{
				TextColor = Color.White,
				FontFamily = TelleTixFonts.FontFamilyBold,
				FontSize = 18,
			}.Bind(Label.TextProperty, "Wmid", stringFormat: "WMID: {0}");
			var tap = new TapGestureRecognizer();
			tap.Bind(TapGestureRecognizer.CommandProperty, "CopyWmidCommand");
			wmid.GestureRecognizers.Add(tap);

			int copySize = 20;

			var copy = new TappableImage
			{
				Source = ImageHelper.Actions.Copy,
				WidthRequest = copySize,
				HeightRequest = copySize,
				VerticalOptions = LayoutOptions.Center,
			}
			.Transform(new TintTransformation(Color.FromHex("#90A4AE").ToHex())
			{
				EnableSolidColor = true,
			})
			.Bind(TappableImage.TapCommandProperty, "CopyWmidCommand");

			var result = new HorizontalStack(wmid, copy)
			{
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 0, 10)
			};
			result.SetSpacing(10);
			return result;
		}

		/// <summary>
		/// Status badge whose text and text color both come from the view model, on a
		/// half-transparent white rounded frame.
		/// </summary>
		protected Frame GetBlTlLayout()
		{
			var label = new Label
			{
				FontFamily = TelleTixFonts.FontFamilyBold,
				VerticalOptions = LayoutOptions.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 15
			}.Bind(Label.TextProperty, "BlTlText")
			.Bind(Label.TextColorProperty, "BlTlColor");

			return new Frame
			{
				HasShadow = false,
				Content = label,
				Padding = new Thickness(10, 5),
				BackgroundColor = Color.White.MultiplyAlpha(0.5),
				CornerRadius = 7,
				HorizontalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 0, 20)
			};
		}

		protected View CreateBackgroundImage()
		{
			return new Image
			{
				Source = ImageHelper.VideoCallBgImage,
				Aspect = Aspect.AspectFill,
				HorizontalOptions = LayoutOptions.End
			};
		}
		/// <summary>
		/// Large circular avatar (150 units, white 10-unit border) bound to the given path; it
		/// falls back to a placeholder when loading fails and opens ViewAvatarCommand on tap.
		/// </summary>
		protected View CreateAvatar(string avatar)
		{
			int size = 150;
			return new TappableImage
			{
				CacheDuration = TimeSpan.FromDays(1),
				ErrorPlaceholder = ImageHelper.Actions.SelfInfo,
				WidthRequest = size,
				HeightRequest = size,
				HorizontalOptions = LayoutOptions.Center,
				DownsampleToViewSize = true,
				LoadingPriority = LoadingPriority.High,
				Margin = new Thickness(0, 0, 0, 20)
			}.Bind(CachedImage.SourceProperty, avatar).Transform(new CircleTransformation(10, "#FFFFFF")).Bind(TappableImage.TapCommandProperty, "ViewAvatarCommand");
		}
		#endregion

		/// <summary>
		/// Templates are static, so every page instance shares the same template objects; each use
		/// still creates new cells.
		/// </summary>
		public static readonly DataTemplate CellTemplate = new DataTemplate(() =>
		{
			return new TelleTix.Cells.EventsCell.AttachmentItem(true);
		});

		public static readonly DataTemplate LinksCellTemplate = new DataTemplate(() =>
		{
			return new LinkItemCell();
		});

		/// <summary>
		/// Bound in CreateActionsLayout and CreateAttachmentsLayout; each realized item gets a
		/// fresh ActionsView or FilesPartTemplate.
		/// </summary>
		public static readonly DataTemplate ActionsTemplate = new DataTemplate<ActionsView>();
		public static readonly DataTemplate FilesPartsTemplate = new DataTemplate<FilesPartTemplate>();

		/// <summary>
		/// Layout for one file group from "FilesParts": a titled header, then a single horizontally
		/// scrolling row of file cells followed by a "more" icon.
		/// </summary>
		public class FilesPartTemplate : VerticalStack
		{
			public FilesPartTemplate()
			{
				SetSpacing(5);

				// NoWrap keeps all files on one line; the surrounding horizontal ScrollView lets
				// the user scroll through overflow.
				var repeater = new RepeaterView
				{
					HorizontalOptions = LayoutOptions.Start,
					Wrap = FlexWrap.NoWrap,
					JustifyContent = FlexJustify.Start,
					AlignItems = FlexAlignItems.Start,
				};
				BindableLayout.SetItemTemplate(repeater, CellTemplate);
				// Each cell is created from CellTemplate and bound to one element of this part's
				// "Files" collection.
				repeater.SetBinding(BindableLayout.ItemsSourceProperty, "Files");


				int size = 36;
				var more = new TappableImage
				{
					WidthRequest = size,
					HeightRequest = size,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Source = ImageHelper.Icons.FilesMore,
					Margin = new Thickness(10, 0),
					CacheDuration = TimeSpan.MaxValue,
				}.Bind(TappableImage.TapCommandProperty, "TapCommand");

				var stack = new HorizontalStack(
					repeater,
					more
				);
				stack.SetSpacing(5);

				var sv = new ScrollView
				{
					Content = stack,
					Orientation = ScrollOrientation.Horizontal,
				};

				// "Label" is a binding path here, so the group's own Label property supplies the
				// title.
				var label = GetPartLabel("Label", "TapCommand", ImageHelper.Icons.ArrowRightMore, true);

				Add(label);
				Add(sv);

				// Each group decides its own visibility through "Visible", in addition to the
				// list-wide ShowFiles binding.
				this.Bind(IsVisibleProperty, "Visible");

				this.Margin = ServicePartsMargin;
			}
		}

		/// <summary>
		/// Links section; its BindingContext is the LinksPart object, from which it reads Items,
		/// Label, TapCommand and Visible.
		/// </summary>
		public class LinksLayout : VerticalStack
		{
			public LinksLayout()
			{
				SetSpacing(5);

				var repeater = new RepeaterView
				{
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Start,
					Wrap = FlexWrap.NoWrap,
					JustifyContent = FlexJustify.Start,
					AlignItems = FlexAlignItems.Start,
				};
				BindableLayout.SetItemTemplate(repeater, LinksCellTemplate);
				// Items of the links part are rendered as LinkItemCell tiles.
				repeater.SetBinding(BindableLayout.ItemsSourceProperty, nameof(MyLinks.Items));


				int size = 36;
				var more = new TappableImage
				{
					WidthRequest = size,
					HeightRequest = size,
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.Center,
					Source = ImageHelper.Icons.FilesMore,
					Margin = new Thickness(10, 0),
					CacheDuration = TimeSpan.MaxValue,
				}.Bind(TappableImage.TapCommandProperty, "TapCommand");

				var stack = new HorizontalStack(
					new FlexLayoutWrapper(repeater),
					more
				);
				stack.SetSpacing(5);

				var sv = new ScrollView
				{

					Content = stack,
					Orientation = ScrollOrientation.Horizontal,
				};

				var label = GetPartLabel("Label", "TapCommand", ImageHelper.Icons.ArrowRightMore, true);

				Add(label);
				Add(sv);

				this.Bind(IsVisibleProperty, "Visible");

				this.Margin = ServicePartsMargin;
			}
		}

		/// <summary>
		/// Turns a bound percentage into a star width so the two bar columns split space in
		/// proportion to their values.
		/// </summary>
		private class PercentToGridLengthConverter : InstancedValueConverter<PercentToGridLengthConverter>
		{
			public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
			{
				if (value is double)
				{
					double percent = (double)value;

					// Example: 25.0 becomes 25*, and next to a 75* column it takes a quarter of
					// the bar.
					return new GridLength(percent, GridUnitType.Star);
				}
				// Any non-double value, including null or a boxed int, falls back to 1*; if both
				// sides fall back, the bar splits evenly.
				return new GridLength(1, GridUnitType.Star);
			}
		}
	}
}
