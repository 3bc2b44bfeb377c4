/*
 * Declares how a value scaler maps plot values to y positions inside a given Rect and to percents,
 * in both directions. CalculateScale receives the plots, the date scaler and a time-spanning flag.
 * Setters such as Inverse and ShowScaleAsPercent sit beside the ScalePropertiesChanged event,
 * which uses the parameterless delegate. ScaledY has float and double overloads so callers need
 * not convert.
 */
using System.Collections.Generic;
using System.Windows;

namespace ZalriLia.Chart.WPF.Primitives.Interfaces
{
    /// <summary>
    /// Maps values to y positions and percents of a scale layer (see ValueScalerArithmetic).
    /// </summary>
    public interface IValueScaler
    {
        event ScalePropertiesChangedEventHandler ScalePropertiesChanged;

        bool Inverse { get; set; }
        bool IsTimeSpaning { get; set; }
        bool ShowScaleAsPercent { get; set; }
        float TimeSpaningLast { get; set; }

        void CalculateScale(List<PlotBase> plots, IDateScaler scaler, bool isTimeSpaning);
        float GetMaxValue();
        float GetMinValue();
        float GetPercentBaseline();
        float PercentFromValue(float aVal);
        float PercentFromValueDisplay(float aVal);
        float ScaledY(float aVal, Rect aRect);
        float ScaledY(double aVal, Rect aRect);
        float Spread();
        float ValueFromPercent(float aPercent);
        float ValueFromPercentDisplay(float aPercent);
        float ValueFromY(float aY, Rect aRect);
        float YFromPercent(float aPercent, Rect aRect);
    }
}
