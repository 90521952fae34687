using System;

namespace FENSALIX.Framework
{
   /// <summary>
   /// If min is greater than max, max wins because Min is applied last.
   /// </summary>
   public static class MathHelper
   {
      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static float Clamp(float value, float min, float max) {
         // Math.Max and Math.Min return NaN when value is NaN, so NaN comes back unchanged.
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); return value; }
      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static double Clamp(double value, double min, double max) {
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); return value; }
      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static int Clamp(int value, int min, int max) {
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); return value; }

      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static void Clamp(ref float value, float min, float max) {
         // The ref versions write the clamped value back into the caller's variable.
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); }
      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static void Clamp(ref double value, double min, double max) {
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); }
      /// <summary>
      /// clamps a value between a minimum and maximum value
      /// </summary>
      public static void Clamp(ref int value, int min, int max) {
         value = System.Math.Max(value, min); value = System.Math.Min(value, max); }
   }
}
