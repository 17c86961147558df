/*
 * Holds a position and offset together with the image modes or patterns, rotations and view types
 * they apply to, and tests whether a given combination matches. The constructor accepts either key
 * list type and leaves the other list empty. IsEquals then requires the key, the rotation and the
 * view type all to match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.AdminConsole.RenneVel.Enums;

namespace Lorvolin.Bus.AdminConsole.RenneVel.Model
{
    public class PosOffsetModel
    {
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Offset { get; private set; }

        List<ImagePatternT> ImagePatternList { get; set; }
        List<ImageModeT> ImageModeList { get; set; }
        List<ImageRotationT> ImageRotationList { get; set; }
        List<Type> ViewTypeList { get; set; }

        public PosOffsetModel(double x, double y, double offset, 
                                object keyList,
                                List<ImageRotationT> imageRotationList,
                                List<Type> viewTypeList)
        {
            X = x;
            Y = y;
            Offset = offset;
            ImageRotationList = imageRotationList;
            ViewTypeList = viewTypeList;
            // The runtime type of keyList decides which list is filled. Any other object, or null,
            // leaves both lists empty, so IsEquals can never match on key.
            if (keyList is List<ImageModeT>)
            {
                this.ImageModeList = keyList as List<ImageModeT>;
                this.ImagePatternList = new List<ImagePatternT>();
            }
            else if (keyList is List<ImagePatternT>)
            {
                this.ImageModeList = new List<ImageModeT>();
                this.ImagePatternList = keyList as List<ImagePatternT>;
            }
            else
            {
                this.ImageModeList = new List<ImageModeT>();
                this.ImagePatternList = new List<ImagePatternT>();
            }
        }

        /// <summary>
        /// 是否和輸入參數相同
        /// </summary>
        public bool IsEquals(Object key, ImageRotationT? imageRotation, Type type)
        {
            // The key must be in the list of its own type. A null rotation matches only an empty
            // rotation list, a given rotation must be contained in the list, and a null rotation
            // or view list fails the test. A mode key in ImageModeList, a null rotation, an empty
            // rotation list and a type in ViewTypeList returns true.
            return (key is ImageModeT && this.ImageModeList != null
                        && this.ImageModeList.Contains((ImageModeT)key)
                    || key is ImagePatternT && this.ImagePatternList != null
                        && this.ImagePatternList.Contains((ImagePatternT)key))
                    && this.ImageRotationList != null
                        && (!imageRotation.HasValue && this.ImageRotationList.Count == 0
                            || imageRotation.HasValue
                                && this.ImageRotationList.Contains(imageRotation.Value))
                    && this.ViewTypeList != null
                        && this.ViewTypeList.Contains(type);
        }
    }
}
