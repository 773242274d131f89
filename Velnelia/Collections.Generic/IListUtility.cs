/*
 * Reorders IList items by swapping chosen indices one step toward the front or back, and copies
 * matching or type-compatible items into new lists. MoveUpItems and MoveDownItems feed each index
 * to Move, which asks HasToNeedToMove (backed by IsValidIndex) whether the destination may be
 * used, then calls SwapItems. A ref variable carries the last index that could not move, so an
 * item blocked at an edge also blocks the item pushing against it. Extract and ExtractOfType
 * filter into fresh lists, which the ToList variants copy once more through ToList.
 */
using System.Collections.Generic;
using System;
namespace Velnelia.Collections.Generic
{
    public static class IListUtility
    {
        /// <summary>
        /// Indices are processed in array order, each swapping with its predecessor; for example
        /// [a,b,c,d] with {1,2} becomes [b,a,c,d], then [b,c,a,d].
        /// </summary>
        public static void MoveUpItems<T>(this IList<T> list, params int[] targetIndices)
        {
            // -1 never equals a valid destination, so nothing is blocked until some target fails
            // to move.
            var excludeToTargetIndex = -1;
            foreach (var targetIndex in targetIndices)
            {
                Move<T>(targetIndex, targetIndex - 1, list, ref excludeToTargetIndex);
            }
        }

        /// <summary>
        /// A refused move makes fromIndex the blocked slot; with {0,1}, 0 targets -1 and fails, so
        /// exclude is 0, then 1 targets 0, is refused and exclude becomes 1, so nothing moves.
        /// </summary>
        private static void Move<T>(int fromIndex, int toIndex, IList<T> list, ref int excludeToIndex)
        {
            if (HasToNeedToMove(toIndex, list, excludeToIndex))
            {
                list.SwapItems(fromIndex, toIndex);
            }
            else
            {
                excludeToIndex = fromIndex;
            }
        }

        /// <summary>
        /// Both items are read before either is written, so neither value is lost; equal indices
        /// leave the list unchanged.
        /// </summary>
        public static void SwapItems<T>(this IList<T> list, int index1, int index2)
        {
            var item1 = list[index1];
            var item2 = list[index2];
            list[index2] = item1;
            list[index1] = item2;
        }

        /// <summary>
        /// Only the destination is range-checked, so callers must supply target indices that are in
        /// range.
        /// </summary>
        private static bool HasToNeedToMove<T>(int toIndex, IList<T> list, int excludeToIndex)
        {
            if (!IsValidIndex(toIndex, list))
            {
                return false;
            }
            if (toIndex == excludeToIndex)
            {
                return false;
            }
            return true;
        }

        private static bool IsValidIndex<T>(int index, IList<T> list)
        {
            if (index < 0)
            {
                return false;
            }
            if (list.Count <= index)
            {
                return false;
            }
            return true;
        }

        public static void MoveDownItems<T>(this IList<T> list, params int[] targetIndices)
        {
            var excludeToTargetIndex = -1;
            // Walks the indices from last to first; with Count 4 and {2,3}, 3 targets 4, out of
            // range, so exclude becomes 3, and then 2 targets 3 and is held too.
            for (int i = targetIndices.Length - 1; 0 <= i; i--)
            {
                var targetIndex = targetIndices[i];
                Move<T>(targetIndex, targetIndex + 1, list, ref excludeToTargetIndex);
            }
        }

        public static IList<T> Extract<T>(IList<T> list, Predicate<T> isMatched)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            if (isMatched == null)
            {
                throw new ArgumentNullException("isMatched");
            }

            // Matches go into a new list in source order, leaving the input unchanged.
            var extracted = new List<T>();
            foreach (var obj in list)
            {
                if (isMatched(obj))
                {
                    extracted.Add(obj);
                }
            }
            return extracted;
        }

        public static List<T> ExtractToList<T>(IList<T> list, Predicate<T> isMatched)
        {
            var extracted = Extract(list, isMatched);
            // Extract already builds a new List, so this copies it a second time.
            return ToList(extracted);
        }

        public static IList<TResult> ExtractOfType<T, TResult>(List<T> list)
            where TResult : T
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }

            var extracted = new List<TResult>();
            foreach (var obj in list)
            {
                // The is test is false for null elements, so nulls are never copied.
                if (obj is TResult)
                {
                    extracted.Add((TResult)(object)obj);
                }
            }
            return extracted;
        }

        public static List<TResult> ExtractOfTypeToList<T, TResult>(this List<T> list)
            where TResult : T
        {
            var extracted = ExtractOfType<T, TResult>(list);
            return ToList(extracted);
        }

        public static List<T> ToList<T>(IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }

            var result = new List<T>();
            foreach (var item in list)
            {
                result.Add(item);
            }
            return result;
        }
    }
}
