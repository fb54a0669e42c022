/*
 * A workflow activity that creates a bookmark under the given name and idles until the host
 * resumes it. The value passed on resume, converted to int, becomes the activity's result.
 */
using System;
using System.Activities;

namespace Piskvorky
{
    //Je ptřeba nutně vytvořit nějakou activitu, aby bylo mozné provest call asynchronního resume v bookmarku
    public sealed class ReadLine : NativeActivity<int>
    {
        [RequiredArgument]
        public InArgument<String> BookmarkName { get; set; }

        protected override void Execute(NativeActivityContext context)
        {
            context.CreateBookmark(this.BookmarkName.Get(context), new BookmarkCallback(OnResumeBookmark));
        }


        /// <summary>
        /// Must be true for an activity that creates bookmarks, or the workflow runtime rejects it.
        /// </summary>
        protected override bool CanInduceIdle
        {
            get
            {
                return true;
            }
        }

        public void OnResumeBookmark(NativeActivityContext context, Bookmark bookmark, object obj)
        {

            // Convert.ToInt32 throws for values it cannot convert, such as non-numeric text; null
            // gives 0.
            this.Result.Set(context, Convert.ToInt32(obj));
        }
    }
}
