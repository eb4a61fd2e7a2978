/*
 * Swaps a list element with its neighbour, toward index 0 for Up or toward the end for Down,
 * directly in the given list.
 */
using System.Collections.Generic;

namespace EasyBuildSystem.Scripts.Internal.Extensions
{
    public static class IListExtension
    {
        public enum MoveDirection
        {
            Up,
            Down
        };

        /// <summary>
        /// The index must have a neighbour in the chosen direction: not 0 for Up, not Count-1 for
        /// Down. For example, Up on index 2 of [a,b,c] gives [a,c,b].
        /// </summary>
        public static void Move<T>(this IList<T> list, int iIndexToMove, MoveDirection direction)
        {
            if (direction == MoveDirection.Up)
            {
                T tmp = list[iIndexToMove - 1];
                list[iIndexToMove - 1] = list[iIndexToMove];
                list[iIndexToMove] = tmp;
            }
            else
            {
                T tmp = list[iIndexToMove + 1];
                list[iIndexToMove + 1] = list[iIndexToMove];
                list[iIndexToMove] = tmp;
            }
        }
    }
}
