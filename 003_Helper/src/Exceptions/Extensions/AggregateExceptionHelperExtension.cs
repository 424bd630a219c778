/*
 * Extension-method form of AggregateExceptionHelper.GetFirstInnerException, so callers can write
 * aggregate.GetFirstInnerException(); the helper does all the work.
 */
using System;

namespace prilaTor.Exceptions.Extensions
{
    public static class AggregateExceptionHelperExtension
    {
        public static Exception GetFirstInnerException(this AggregateException aggregateException)
        {
            return Helper.AggregateExceptionHelper.GetFirstInnerException(aggregateException);
        }
    }
}
