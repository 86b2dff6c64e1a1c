/*
 * Builds the strategy's Chart Trader button panel and handles its clicks, and places long entries,
 * including stop-and-reverse re-entries that either add contracts or multiply size after a losing
 * trade. CreateWPFControls builds the buttons and the logo, and InsertWPFControls puts the panel
 * into the Chart Trader grid. DisposeWPFControls undoes the event wiring and menu additions.
 * ButtonClick turns each click into strategy flags (StopTrading, FullAuto, TradeLong/TradeShort,
 * explosion, news, trail, runner) and recolours buttons, because later clicks read a button's
 * colour and label as its state. EnterLongSniper first tries the addition path, then the multiply
 * path, and otherwise makes a normal limit entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.NinjaScript.Indicators;

using System.Windows.Controls;
using System.Windows.Media;

namespace NinjaTrader.NinjaScript.Strategies.CalneTra
{
	public partial class SniperSlingshot : Strategy 
	{
	
		
		
		
		
		/// <summary>
		/// Re-enters long at market after a loss, adding contracts per attempt. The caller has
		/// already incremented StopandReverseAdditionAttempts, so the first addition is already
		/// larger than the base size. laststopprice and FirstTargetHit are reset so the new
		/// position starts without the previous trade's stop level or target-hit flag.
		/// </summary>
		private void StopAndReverseLongAddition()
		{
			laststopprice = 0;
		    FirstTargetHit = false;
					
					if (Entry1Qty != 0)
					{
					SetStopLoss("LE1", CalculationMode.Ticks, Entry1cStopLoss, false);
					// The target shrinks by StopandReverseProfitTargetReductions times the
					// ticks-to-reduce setting. For example, a 20-tick target with 2 reductions of
					// 3 ticks becomes 14 ticks. The stop and target are set before EnterLong so
					// the new LE1 order uses them.
					SetProfitTarget("LE1", CalculationMode.Ticks, (Entry1cProfitTarget - StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce), false);
					// Size grows linearly. With Entry1Qty 2, attempt 1 and 1 contract to add, the
					// order is 3 contracts; attempt 2 gives 4.
					EnterLong(Entry1Qty + StopandReverseAdditionAttempts * StopAndReverseContractstoAdd1, "LE1");
					}
					
					// The runner leg LE3 is not scaled. It always uses RunnerTradeQty with its own
					// "c" stop and its normal target.
					if (RunnerTradeEnabled){
					SetStopLoss("LE3", CalculationMode.Ticks, Entry3cStopLoss, false);
					SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
					EnterLong(RunnerTradeQty, "LE3");
					}
					
				
			
		}
		
		
		
		
		
		/// <summary>
		/// Short stop-and-reverse re-entry that scales Entry1Qty geometrically by the dynamic
		/// multiplier. It mirrors StopAndReverseLongMultiply with SE signal names.
		/// </summary>
		private void StopAndReverseShortMultiply()
		{
		
		 
			
		 
			// The short side starts laststopprice at a very high value, the opposite extreme from
			// the 0 used on the long side.
			laststopprice = 1000000000;
			
            // Size is Entry1Qty × multiplier^attempts, truncated to an int. For example, 2 × 2^2 =
            // 8, while 1 × 1.5^1 = 1.5 becomes 1. The size is computed before the attempt guard.
            int Entry1QtyMultiplied = (int)(Entry1Qty * Math.Pow(StopandReverseDynamicMultiplier, StopandReverseDynamicAttempts));
			
			// Only a count strictly above the maximum stops the entry, so a count equal to the
			// maximum still trades. EnterLongSniper only increments while the count is below the
			// maximum.
			if (StopandReverseDynamicAttempts > StopandReverseDynamicMaxAttempts)
			{
			
			return;
			}
			
					if (Entry1Qty != 0)
					{
				    SetStopLoss("SE1", CalculationMode.Ticks, Entry1cStopLoss, false);
					SetProfitTarget("SE1", CalculationMode.Ticks, (Entry1cProfitTarget - StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce), false);
					EnterShort(Entry1QtyMultiplied, "SE1");
					}
					
					if (RunnerTradeEnabled)
					
					{
					SetStopLoss("SE3", CalculationMode.Ticks, Entry3cStopLoss, false);
					SetProfitTarget("SE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
					EnterShort(RunnerTradeQty, "SE3");
					
					}
		}
		
		
		
		/// <summary>
		/// Long counterpart of StopAndReverseShortMultiply. It resets laststopprice to 0, sizes LE1
		/// as Entry1Qty × multiplier^attempts, reduces the target, and adds an unscaled LE3 runner
		/// when enabled.
		/// </summary>
		private void StopAndReverseLongMultiply()
		{
		 
			
		
			laststopprice = 0;
			
            int Entry1QtyMultiplied = (int)(Entry1Qty * Math.Pow(StopandReverseDynamicMultiplier, StopandReverseDynamicAttempts));
			
			if (StopandReverseDynamicAttempts > StopandReverseDynamicMaxAttempts)
			{
			
			return;
			}
			
					if (Entry1Qty != 0)
					
					{
						 
					SetStopLoss("LE1", CalculationMode.Ticks, Entry1cStopLoss, false);
					SetProfitTarget("LE1", CalculationMode.Ticks, (Entry1cProfitTarget - StopandReverseProfitTargetReductions * StopandReverseDynamicProfitTargetModificationTickstoreduce), false);
					EnterLong(Entry1QtyMultiplied, "LE1");
					}
										
					if (RunnerTradeEnabled)
					{
					SetStopLoss("LE3", CalculationMode.Ticks, Entry3cStopLoss, false);
					SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
					EnterLong(RunnerTradeQty, "LE3");
					
					}
		}
		
		
		
		#region chart trader
		
		/// <summary>
		/// Dispatches on the clicked button's Content. The == on an object Content is a reference
		/// comparison, so it matches only because every label is assigned from the same string
		/// literals. Colour checks likewise compare against the Brushes instances assigned here and
		/// in CreateWPFControls.
		/// </summary>
		protected void ButtonClick(Object sender, RoutedEventArgs e)
		{    
				
				
			 	var button = sender as System.Windows.Controls.Button;
				if (button == null)
					return;
					
					// The ON/OFF button is a master switch. Green "ON" clears StopTrading and
					// brown "OFF" sets it, and both branches return immediately.
					if (button.Content == "OFF" || button.Content == "ON")
					{
					if (button.Content == "OFF")
							{
							button.Background = Brushes.DarkOliveGreen;
							button.Content = "ON";
							StopTrading = false;
							return;
							}else
							{
						
							button.Background = Brushes.Brown;
							button.Content = "OFF";
							StopTrading = true;
							return;
								
							}
						
						
					}
				
				
				// Flattens whatever position is open with a market exit. When flat, nothing
				// happens.
				if (button.Content == "Close")
				{
				if (Position.MarketPosition == MarketPosition.Long)
				ExitLong();else
				if (Position.MarketPosition == MarketPosition.Short)
				{
				ExitShort();
				}
					
				}
		 
				// The Auto button cycles Auto → Auto (A) → Auto (B) → Auto (C) → Auto, setting
				// FullAuto to 1, 2, 3 and back to 0. Every step also turns off Manual, Long and
				// Short, both visually and in TradeLong/TradeShort. The else-if chain ensures one
				// click advances exactly one step, even though the label changes before the next
				// test.
				if (button.Content == "Auto")
				{
				 button.Content = "Auto (A)";
			     FullAuto = 1;
				 buttonsArray[3].Background = Brushes.Silver;
				 buttonsArray[4].Background = Brushes.Silver;
				 buttonsArray[5].Background = Brushes.Silver;
				 
				  buttonsArray[4].Foreground = Brushes.Black;
				  buttonsArray[5].Foreground = Brushes.Black;
				  TradeLong = false;
				  TradeShort = false;
				 return;
				} else
				
				if (button.Content == "Auto (A)")
				{
				 button.Content = "Auto (B)";
				 FullAuto = 2;
				 buttonsArray[3].Background = Brushes.Silver;
				 buttonsArray[4].Background = Brushes.Silver;
				 buttonsArray[5].Background = Brushes.Silver;
				  buttonsArray[4].Foreground = Brushes.Black;
				  buttonsArray[5].Foreground = Brushes.Black;
				  TradeLong = false;
				  TradeShort = false;
				 return;
				} else
				if (button.Content == "Auto (B)")
				{
				 button.Content = "Auto (C)";
				 FullAuto = 3;
				 buttonsArray[3].Background = Brushes.Silver;
				 buttonsArray[4].Background = Brushes.Silver;
				 buttonsArray[5].Background = Brushes.Silver;
				  buttonsArray[4].Foreground = Brushes.Black;
				  buttonsArray[5].Foreground = Brushes.Black;
				  TradeLong = false;
				  TradeShort = false;
				 return;
				} else
				if (button.Content == "Auto (C)")
				{
				 button.Content = "Auto";
				 FullAuto = 0;
				  buttonsArray[3].Background = Brushes.Silver;
				  buttonsArray[4].Background = Brushes.Silver;
				  buttonsArray[5].Background = Brushes.Silver;
				   buttonsArray[4].Foreground = Brushes.Black;
				   buttonsArray[5].Foreground = Brushes.Black;
				   TradeLong = false;
				   TradeShort = false;
				 return;	
				} else
				
				if (button.Content == "Manual")
				{
				// Manual clears both trade directions and resets the Auto label to "Auto", but
				// leaves FullAuto alone until the toggle below.
				TradeLong = false;
				TradeShort = false;
				
				buttonsArray[2].Content = "Auto";
				
				buttonsArray[4].Background = Brushes.Silver;
				buttonsArray[5].Background = Brushes.Silver;
				
				
				
				 
				   buttonsArray[4].Foreground = Brushes.Black;
				   buttonsArray[5].Foreground = Brushes.Black;
				
			
					// Manual's on state is its OliveDrab background, which sets FullAuto to 6. It
					// also disables explosion entries and resets that button to Silver, so its
					// cycle restarts from the first state. Clicking again sets FullAuto back to 0.
					if (buttonsArray[3].Background == Brushes.Silver)
						{
						 buttonsArray[3].Background = Brushes.OliveDrab;
						 FullAuto = 6;
						 buttonsArray[6].Background = Brushes.Silver;
						 
						ExplosionEntryEnabled = false;
						return;
						} else
						{
						buttonsArray[3].Background = Brushes.Silver;
						FullAuto = 0;
						return;
						}
					
				} else 
				
				if (button.Content == "News ON"){
				// The label shows the current filter state. Clicking "News ON" turns the filter
				// off and greys the button, and the else-if keeps the new "News OFF" label from
				// toggling it straight back.
				button.Content = "News OFF";
				NewsFilterEnabled = false;
			 
				buttonsArray[7].Background = Brushes.Silver;
				
				} else if (button.Content == "News OFF"){
				buttonsArray[7].Background = Brushes.IndianRed;
				
				button.Content = "News ON";
				NewsFilterEnabled = true;
			
				
				}  
				
				// Long is an independent toggle. A DarkOliveGreen background means TradeLong is
				// on, and any other colour counts as off, so the next click enables it.
				if (button.Content == "Long")
				{
				
				
				if ((button.Background == Brushes.DarkOliveGreen )){
				TradeLong = false;
				button.Background = Brushes.Silver;
			 buttonsArray[4].Foreground = Brushes.Black;
				
				} else 
				{
					
				TradeLong = true;
				
				
				button.Background = Brushes.DarkOliveGreen;
				buttonsArray[4].Foreground = Brushes.White;
				}
				
				
				}
				
				// Short toggles TradeShort the same way, with Brown as the on colour.
				if (button.Content == "Short")
				{
				
				
				if ((button.Background == Brushes.Brown )){
				TradeShort = false;
				button.Background = Brushes.Silver;
					buttonsArray[5].Foreground = Brushes.Black;
				} else 
				{
					
				TradeShort = true;
				
				
				button.Background = Brushes.Brown;
				buttonsArray[5].Foreground = Brushes.White;
					
				}
				
				
				}
				
				// Breakeven only raises the Breakeventriggered flag and does not change the
				// button.
				if (button.Content == "Breakeven")
				{
					
				
					Breakeventriggered = true;
				
				}
				
				// Explosion entry cycles Silver (off) → RoyalBlue (one trade per leg, limit 1) →
				// DarkMagenta (up to ExplosionMaxTradesperLeg per leg) → Silver. A background
				// outside these three colours does not advance.
				if (button.Content == "Explosion entry")
				{
					
					if ((button.Background == Brushes.Silver))
					{
					button.Background = Brushes.RoyalBlue;
					ExplosionMaxTradesperLegCurrent = 1;
					ExplosionEntryEnabled = true;
					ExplosionOnlyOnePerLeg = true;
					} else 
					if ((button.Background == Brushes.RoyalBlue))
					{
					button.Background = Brushes.DarkMagenta;
					ExplosionMaxTradesperLegCurrent = ExplosionMaxTradesperLeg;
					ExplosionEntryEnabled = true;
					ExplosionOnlyOnePerLeg = false;
					} else 
					if ((button.Background == Brushes.DarkMagenta))
					{
					button.Background = Brushes.Silver;
					ExplosionEntryEnabled = false;
					}
				
				}
			
				
				// Auto Trail toggles AutoTrailType between 1 (SteelBlue) and 0 (Silver). A
				// DarkSeaGreen background blocks the click entirely.
				if (button.Content == "Auto Trail" && button.Background != Brushes.DarkSeaGreen)
				{
				if ((button.Background != Brushes.SteelBlue))
				{
				AutoTrailType = 1;
				button.Content = "Auto Trail";
				button.Background = Brushes.SteelBlue;
				
				} else 
				{
				AutoTrailType = 0;
				button.Content = "Auto Trail";
				button.Background = Brushes.Silver;	
				}
				
				
				}
				
				// Runner enables the LE3/SE3 leg used by the entry methods. DimGray means off,
				// which matches its initial colour.
				if (button.Content == "Runner")
				{
					if ((button.Background == Brushes.DimGray))
					{
						RunnerTradeEnabled = true;
						button.Background = Brushes.SeaGreen;
						buttonsArray[10].Foreground = Brushes.White;
					} else 
						{
						 RunnerTradeEnabled = false;
						 button.Background = Brushes.DimGray;
						 buttonsArray[10].Foreground = Brushes.Black;
					}
				}
				
				
				}
		
		/// <summary>
		/// Builds the panel and attaches it. It returns early when the chart window cannot be
		/// found, leaving chartWindow null for DisposeWPFControls.
		/// </summary>
		protected void CreateWPFControls() 
		{ 
				chartWindow = System.Windows.Window.GetWindow(this.ChartControl.Parent) as Chart; 
				if (chartWindow == null) 
					return; 
				
			    // The Chart Trader control's content grid is the host for the extra row added by
			    // InsertWPFControls.
			    chartTraderGrid = (chartWindow.FindFirst("ChartWindowChartTraderControl") as ChartTrader).Content as Grid; 
				  	
				chartTraderButtonsGrid = chartTraderGrid.Children[0] as Grid; 
			  	
				// The panel spans 3 columns and 9 rows of its host. The 400-pixel row is only
				// created here and is appended to the Chart Trader grid later, by
				// InsertWPFControls.
				this.lowerButtonsGrid = new Grid(); 
				lowerButtonsGrid.SetValue(Grid.ColumnSpanProperty, 3); 
				lowerButtonsGrid.SetValue(Grid.RowSpanProperty, 9); 
				addedRowBelowBidAsk = new RowDefinition { Height = new GridLength(400) }; 
				
				lowerButtonsGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()); 
				// The middle column is a narrow spacer sized from the MarginBase resource, between
				// the left and right button columns.
				lowerButtonsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength((double)Application.Current.FindResource("MarginBase")) }); 
				lowerButtonsGrid.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				
				
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				lowerButtonsGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition()); 
				
				Style buttonStyle = Application.Current.FindResource("BasicEntryButton") as Style; 
				
			// Fifteen buttons are created, but only indexes 0–10 get labels, handlers, positions
			// and a place in the grid. ButtonClick refers to them by these indexes, so the order
			// here is fixed.
			buttonsArray = new System.Windows.Controls.Button[15];
			for (int ii = 0; ii < buttonsArray.Length; ii++) 
			{ 
				buttonsArray[ii] = new System.Windows.Controls.Button 
					{
						Content = string.Format("MyButton{0}", ii+1),
						Height = 37,
						Margin = new Thickness(0,0,0,0),
						Padding = new Thickness(0,0,0,0),
						Style = buttonStyle,
						Background = Brushes.DimGray,
						BorderBrush = Brushes.DimGray
						
				}; 
			} 
					
				
				
				buttonsArray[0].Content = "OFF";
				buttonsArray[1].Content = "Close";
				buttonsArray[2].Content = "Auto";
				buttonsArray[3].Content = "Manual";
				buttonsArray[4].Content = "Long";
				buttonsArray[5].Content = "Short";
				buttonsArray[6].Content = "Explosion entry";	
				
				// The News label must match NewsFilterEnabled, because ButtonClick reads the label
				// to decide the direction of the toggle.
				if (NewsFilterEnabled)
				{
				buttonsArray[7].Content = "News ON";	
				}else
				{
				buttonsArray[7].Content = "News OFF";		
				}
				
				
				buttonsArray[8].Content = "Breakeven";
				buttonsArray[9].Content = "Auto Trail";
				buttonsArray[10].Content = "Runner";
			 
		 
				buttonsArray[0].Click += ButtonClick; 
				buttonsArray[1].Click += ButtonClick; 
				buttonsArray[2].Click += ButtonClick; 
				buttonsArray[3].Click += ButtonClick; 
				buttonsArray[4].Click += ButtonClick; 
				buttonsArray[5].Click += ButtonClick;
				buttonsArray[6].Click += ButtonClick;
				buttonsArray[7].Click += ButtonClick;
				buttonsArray[8].Click += ButtonClick;
				buttonsArray[9].Click += ButtonClick;
				buttonsArray[10].Click += ButtonClick;
				
				
				

				// Buttons are laid out in pairs, column 0 and column 2, across rows 0–4, with
				// Runner alone in row 5.
				buttonsArray[0].SetValue(Grid.ColumnProperty, 0);  
				buttonsArray[1].SetValue(Grid.ColumnProperty, 2);
				buttonsArray[2].SetValue(Grid.ColumnProperty, 0);  
				buttonsArray[3].SetValue(Grid.ColumnProperty, 2);
				buttonsArray[4].SetValue(Grid.ColumnProperty, 0);  
				buttonsArray[5].SetValue(Grid.ColumnProperty, 2);  
				buttonsArray[6].SetValue(Grid.ColumnProperty, 0);  
				buttonsArray[7].SetValue(Grid.ColumnProperty, 2);
				buttonsArray[8].SetValue(Grid.ColumnProperty, 0);  
				buttonsArray[9].SetValue(Grid.ColumnProperty, 2);
				buttonsArray[10].SetValue(Grid.ColumnProperty, 0);
				
				
				buttonsArray[0].SetValue(Grid.RowProperty, 0);  
				buttonsArray[1].SetValue(Grid.RowProperty, 0);
				buttonsArray[2].SetValue(Grid.RowProperty, 1);  
				buttonsArray[3].SetValue(Grid.RowProperty, 1);
				buttonsArray[4].SetValue(Grid.RowProperty, 2);  
				buttonsArray[5].SetValue(Grid.RowProperty, 2);  
				buttonsArray[6].SetValue(Grid.RowProperty, 3);  
				buttonsArray[7].SetValue(Grid.RowProperty, 3);
				buttonsArray[8].SetValue(Grid.RowProperty, 4);  
				buttonsArray[9].SetValue(Grid.RowProperty, 4);
				buttonsArray[10].SetValue(Grid.RowProperty, 5);

				//ButtonBrown				
				buttonsArray[0].Background = Brushes.Brown;
				//ButtonDarkGoldenrod				
				buttonsArray[1].Background = Brushes.DarkGoldenrod;
				//ButtonWhiteSmoke					
				buttonsArray[2].Background = Brushes.WhiteSmoke;
				//ButtonSilverGrey				
				buttonsArray[3].Background = Brushes.Silver;
				//ButtonSilverGrey				
				buttonsArray[4].Background = Brushes.Silver;
				//ButtonSilverGrey				
				buttonsArray[5].Background = Brushes.Silver;
				//ButtonSilverGrey				
				buttonsArray[6].Background = Brushes.Silver;
				// Initial colours must match the states ButtonClick tests, such as Silver for
				// Explosion entry and DimGray for Runner. Otherwise the first click would take the
				// wrong branch.
				if(NewsFilterEnabled)
				{
				buttonsArray[7].Background = Brushes.IndianRed;	
					
				}else
				{
				buttonsArray[7].Background = Brushes.Silver;
				}
								
				//ButtonSilverGrey				
				buttonsArray[8].Background = Brushes.Silver;
				//ButtonSilverGrey				
				buttonsArray[9].Background = Brushes.Silver;
				//ButtonGrey				
				buttonsArray[10].Background = Brushes.DimGray;
				               
				buttonsArray[2].Foreground = Brushes.Black;
				buttonsArray[3].Foreground = Brushes.Black;
				buttonsArray[4].Foreground = Brushes.Black;
				buttonsArray[5].Foreground = Brushes.Black;
				buttonsArray[6].Foreground = Brushes.Black;
				buttonsArray[7].Foreground = Brushes.Black;
				buttonsArray[8].Foreground = Brushes.Black;
				buttonsArray[9].Foreground = Brushes.Black;
				buttonsArray[10].Foreground = Brushes.Black;
		
				buttonsArray[10].HorizontalAlignment = HorizontalAlignment.Stretch;
				// Runner spans all three columns, including the spacer, so it fills the full row
				// width.
				buttonsArray[10].SetValue(Grid.ColumnSpanProperty, 3);
				
				TradeLong = false;
				TradeShort = false;

				// Only the 11 configured buttons are added. Indexes 11–14 never appear on screen.
				for (int i = 0; i < 11; i++) 
				{ 
					
					lowerButtonsGrid.Children.Add(buttonsArray[i]); 
				} 
				
				this.myLogoButton = new Button
				{Name = "MyLogoButton",
				Content = "",
				Foreground = Brushes.White,
				Background = Brushes.Green,
				
				}; 
				
				
				
				#region Top Logo Setup
				
				// The logo image is loaded from a fixed file under the user data folder's
				// templates directory and used as the background of a 44-pixel button in the
				// chart's main menu, next to the product label.
				string rootPath = Core.Globals.UserDataDir +"templates\\SniperSlingshot\\SniperSlingshotLogo.png";
				
				System.Windows.Media.ImageBrush imageBrush = new System.Windows.Media.ImageBrush();
				imageBrush.ImageSource = new BitmapImage(new Uri(rootPath));
				imageBrush.Opacity = 1.0;
				imageBrush.Stretch = Stretch.Uniform;
				myLogoButton.Background = imageBrush;
				myLabel = new System.Windows.Controls.Label();
				myLabel.Content = "Sniper  AutoTrader™";
				myLabel.Foreground = Brushes.Sienna;
				myLogoButton.Width = 44;
				chartWindow.MainMenu.Add(myLogoButton); 
				chartWindow.MainMenu.Add(myLabel);
				#endregion
				
				
				// The panel is inserted right away only when this chart's tab is selected.
				// TabChangedHandler is subscribed for later tab switches.
				if (TabSelected()) 
				InsertWPFControls(); 
				
				
				chartWindow.MainTabControl.SelectionChanged += TabChangedHandler; 
				
			} 
		
		 	
			/// <summary>
			/// Releases what CreateWPFControls attached: the tab-change subscription, the button
			/// click handlers, and the logo and label in the main menu. It then removes the panel
			/// through RemoveWPFControls.
			/// </summary>
			public void DisposeWPFControls() 
			{ 
				if (chartWindow != null) 
				{ 
				chartWindow.MainTabControl.SelectionChanged -= TabChangedHandler; 
				
				}
				if (buttonsArray != null) 
				{ 
					// All 15 buttons are unhooked. Removing a handler that was never added to
					// indexes 11–14 has no effect for a standard event.
					buttonsArray[0].Click -= ButtonClick; 
					buttonsArray[1].Click -= ButtonClick; 
					buttonsArray[2].Click -= ButtonClick; 
					buttonsArray[3].Click -= ButtonClick; 
					buttonsArray[4].Click -= ButtonClick; 
					buttonsArray[5].Click -= ButtonClick;
					buttonsArray[6].Click -= ButtonClick;
					buttonsArray[7].Click -= ButtonClick;
					buttonsArray[8].Click -= ButtonClick;
					buttonsArray[9].Click -= ButtonClick;
					buttonsArray[10].Click -= ButtonClick;
					buttonsArray[11].Click -= ButtonClick;
					buttonsArray[12].Click -= ButtonClick;
					buttonsArray[13].Click -= ButtonClick;
					buttonsArray[14].Click -= ButtonClick;
				} 
				
				
				
				if (myLabel != null)
				{
				this.chartWindow.MainMenu.Remove(myLabel); 
				myLabel = null;
				}
				
				if (myLogoButton != null)
				{
				this.chartWindow.MainMenu.Remove(myLogoButton); 
				myLogoButton = null;
				}
				RemoveWPFControls(); 
			   
			} 
					
			/// <summary>
			/// Appends the saved row to the Chart Trader grid and places the button panel in it.
			/// CreateWPFControls must already have built lowerButtonsGrid and addedRowBelowBidAsk.
			/// </summary>
			public void InsertWPFControls() 
			{ 
				
				// panelActive stops the row and panel from being added twice when the tab is
				// selected again.
				if(panelActive) 
					return; 
				
				this.chartTraderGrid.RowDefinitions.Add(addedRowBelowBidAsk);
				// The new row is the last one, so its index is Count − 1. For example, a grid with
				// 5 rows before the add puts the panel in row 5.
				this.lowerButtonsGrid.SetValue(Grid.RowProperty, this.chartTraderGrid.RowDefinitions.Count - 1);
				chartTraderGrid.Children.Add(this.lowerButtonsGrid); 
				
				panelActive = true; 
			} 
		
		#endregion

	
		/// <summary>
		/// Long entry point. After a losing last trade, it tries stop-and-reverse addition first,
		/// then multiplication, and otherwise places a normal limit entry. Each branch that fires
		/// returns, so at most one of the three paths submits orders per call.
		/// </summary>
		private void EnterLongSniper()
		{
		laststopprice = 0;
			
			// Debug output. It prints the profit when the last trade lost, and otherwise prints
			// the null message.
			if (lastTrade != null && lastTrade.ProfitCurrency <= 0)
		Print(lastTrade.ProfitCurrency);
		else 
		Print("last trade was null");
		
		
		// Stop-and-reverse applies only when it is enabled, waiting for the next valid trade is
		// on, and a previous trade exists with profit ≤ 0. It is also limited to cases where the
		// first target was not hit or LE1 is disabled.
		if (StopandReverseEnabled == true && StopAndReverseWaitForNextValidTrade == true && lastTrade != null && lastTrade.ProfitCurrency <= 0)
				{
						if (FirstTargetHit == false || Entry1Qty == 0)
						{
						if (StopAndReverseAdditionEnabled == true && StopandReverseAdditionAttempts < StopandReverseAdditionMaxAttempts)
						{
						StopandReverseAdditionAttempts += 1;
						Print("SR Addition " + StopandReverseAdditionAttempts);
						StopAndReverseLongAddition();
						return;
						}
						}
				}
					// Reached when addition did not fire. For example, with a maximum of 2, losses
					// give attempts 1 and 2, and the third loss resets the count to 0 and falls
					// through to the multiply check.
					StopandReverseAdditionAttempts = 0;
				
		// Clearing the reductions here means the multiply path below always uses the full
		// Entry1cProfitTarget. Only the addition path, which returns before this line, can use a
		// carried-over reduction count.
		StopandReverseProfitTargetReductions = 0;
		// The same loss conditions are checked again for the multiply path, which only runs when
		// addition is disabled or used up.
		if (StopandReverseEnabled == true && StopAndReverseWaitForNextValidTrade == true && lastTrade != null && lastTrade.ProfitCurrency <= 0)
				{
				
				
				if (FirstTargetHit == false || Entry1Qty == 0)
						{
						if (StopandReverseDynamicEnabled == true && StopandReverseDynamicAttempts < StopandReverseDynamicMaxAttempts)
						{
						StopandReverseDynamicAttempts += 1;
						Print("SR Multiply " + StopandReverseDynamicAttempts);
						StopAndReverseLongMultiply();
						return;
						}
						} 
						
				}
					// A normal entry follows, so the multiply count and the target-hit flag start
					// over.
					StopandReverseDynamicAttempts = 0;
		FirstTargetHit = false;
		
		StopandReverseProfitTargetReductions = 0;
		
		// Normal entries use Entry1StopLoss and Entry1ProfitTarget, not the "c" values used by the
		// stop-and-reverse paths. Addition attempts are reset again here.
		if (Entry1Qty != 0)
			 {
				 SetStopLoss("LE1", CalculationMode.Ticks, Entry1StopLoss, false);
				 SetProfitTarget("LE1", CalculationMode.Ticks, Entry1ProfitTarget, false);
				 StopandReverseAdditionAttempts = 0;
				
				
				
				// With the ADX filter off, entry is unconditional. With it on, the 5-period ADX of
				// the current bar must exceed ADXFilterMinimum. The buy limit sits one tick above
				// the close, for example 100.25 for a close of 100.00 with a 0.25 tick.
				if (!ADXFilter || (ADXFilter && ADX(5)[0] > ADXFilterMinimum))
				EnterLongLimit(Entry1Qty,Close[0]+ 1 *TickSize, "LE1");
			 
			 
			 }
			 
			 
			 // The runner leg applies the same ADX gate and limit price, but with its own
			 // quantity, stop and target.
			 if (RunnerTradeEnabled){
					SetStopLoss("LE3", CalculationMode.Ticks, Entry3StopLoss, false);
					SetProfitTarget("LE3", CalculationMode.Ticks, Entry3ProfitTarget, false);
					
					if (!ADXFilter || (ADXFilter && ADX(5)[0] > ADXFilterMinimum))
					EnterLongLimit(RunnerTradeQty,Close[0]+1*TickSize, "LE3");
					
					
						
				  }
				  
				   
		}
		
	
	}
}
