/*
 * Picks one inner exception from an AggregateException. Flatten runs first, so nested aggregates
 * are unpacked before InnerException is preferred over indexing the list.
 */
using System;

namespace prilaTor.Exceptions.Helper
{
    public static class AggregateExceptionHelper
    {
        public static Exception GetFirstInnerException(AggregateException aggregateException)
        {
            if (aggregateException == null)
            {
                throw new ArgumentException(nameof(aggregateException));
            }

            var flatten = aggregateException.Flatten();
            if (flatten.InnerException != null)
            {
                return flatten.InnerException;
            }

            // Reached only when the flattened aggregate holds no exceptions at all, such as one
            // built from an empty list.
            if (flatten.InnerExceptions.Count == 0)
            {
                throw new InvalidOperationException("no inner exception");
            }

            return flatten.InnerExceptions[0];
        }
    }
}
