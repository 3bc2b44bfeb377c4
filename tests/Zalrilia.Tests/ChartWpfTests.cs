/*
 * Checks chart WPF helpers: price text formatting, and SharedDrawingManager's store of drawings,
 * filed by symbol, refiled when a drawing's symbol changes, and kept apart when drawn on all
 * symbols.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;
using ZalriLia.Chart.Data;
using ZalriLia.Chart.WPF.Helpers;

namespace Zalrilia.Tests {
    public class ChartWpfTests {
        [Fact]
        public void PriceTextHasTheAskedDecimalsAndNaNIsBlank() {
            // Invariant culture fixes the decimal separator, so the expected "1.500" does not
            // depend on the machine's culture.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("1.500", TextFormatting.FormatNumber(1.5f, 3, false));
            Assert.Equal("", TextFormatting.FormatNumber(float.NaN, 3, false));
        }

        [Fact]
        public void SharedDrawingsAreKeptPerSymbolUntilDeleted() {
            // The manager is reached through static calls, so its store outlives each test; a
            // fresh GUID symbol keeps other tests' drawings out of these lists.
            string symbol = Guid.NewGuid().ToString();
            var info = new DrawingToolInfo { DrawingGUID = Guid.NewGuid(), Symbol = symbol };
            SharedDrawingManager.AddDrawing(info);
            Assert.Contains(info, SharedDrawingManager.GetDrawingsForSymbol(symbol));
            SharedDrawingManager.DeleteDrawing(info);
            Assert.DoesNotContain(info, SharedDrawingManager.GetDrawingsForSymbol(symbol));
        }

        [Fact]
        public void DrawingMovedToAnotherSymbolLeavesTheOldOne() {
            string oldSymbol = Guid.NewGuid().ToString();
            var info = new DrawingToolInfo { DrawingGUID = Guid.NewGuid(), Symbol = oldSymbol };
            SharedDrawingManager.AddDrawing(info);
            // The symbol is changed on the very object already added, so UpdateDrawing must move
            // it out of the old symbol's list rather than find it there.
            info.Symbol = Guid.NewGuid().ToString();
            SharedDrawingManager.UpdateDrawing(info);
            Assert.DoesNotContain(info, SharedDrawingManager.GetDrawingsForSymbol(oldSymbol));
            Assert.Contains(info, SharedDrawingManager.GetDrawingsForSymbol(info.Symbol));
        }

        [Fact]
        public void AllSymbolsDrawingIsNotFiledUnderItsSymbol() {
            var info = new DrawingToolInfo { DrawingGUID = Guid.NewGuid(), Symbol = Guid.NewGuid().ToString(), DrawOnAllSymbols = true };
            SharedDrawingManager.AddDrawing(info);
            Assert.Contains(info, SharedDrawingManager.GetDrawingsOnAllSymbols());
            // A drawing on all symbols is listed only among the all-symbols drawings, not under
            // its own symbol.
            Assert.Empty(SharedDrawingManager.GetDrawingsForSymbol(info.Symbol));
        }
    }
}
