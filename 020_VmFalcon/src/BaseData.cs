using System;
using System.Linq.Expressions;
using DTOs;

namespace VmFalcon
{
    /// <summary>
    /// A row paired with its position in the source list.
    /// </summary>
    public class RowIndex<T1, T2>
    {
        public RowIndex(T1 row, T2 index) { this.row = row; this.index = index; }
        public T1 row { get; }
        public T2 index { get; }
    }

    /// <summary>
    /// Grid field names of nested members, dotted as the grids bind them, e.g. "tree.PlotNumber".
    /// </summary>
    public static class BaseData
    {
        public static string GetDataMemberName<T>(Expression<Func<T, object>> parent, Expression<Func<ReadTreeDetails, object>> member)
        {
            return name(parent.Body) + "." + name(member.Body);
        }

        static string name(Expression body)
        {
            // Value-typed members arrive boxed in a Convert node.
            if (body is UnaryExpression u) body = u.Operand;
            return ((MemberExpression)body).Member.Name;
        }
    }
}
