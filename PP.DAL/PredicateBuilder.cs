/*
 * Joins two filters on the same type into one lambda over the first filter's parameter, so a chain
 * such as True<T>().And(a).And(b) stays a single Expression<Func<T,bool>>.
 */
using System;
using System.Linq.Expressions;

namespace PP.DBUtil
{
    /// <summary>
    /// Builds a filter one condition at a time: start from True (for And) or False (for Or).
    /// </summary>
    public static class PredicateBuilder
    {
        public static Expression<Func<T, bool>> True<T>() { return f => true; }
        public static Expression<Func<T, bool>> False<T>() { return f => false; }

        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2)
        {
            // The second filter is invoked on the first filter's parameters rather than having its
            // body merged, because its own parameter is a different object; OrElse and AndAlso
            // test the left side first and stop early.
            InvocationExpression invoked = Expression.Invoke(expr2, expr1.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invoked), expr1.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2)
        {
            InvocationExpression invoked = Expression.Invoke(expr2, expr1.Parameters);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invoked), expr1.Parameters);
        }
    }
}
