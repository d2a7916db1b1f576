// Stand-in for the Weibo SDK (WeiboSdk): sign-in always succeeds, and a post prints what the
// service would publish.
using System;
using System.Threading.Tasks;

namespace WeiboSdk
{
    public sealed class WeiboClient
    {
        WeiboClient()
        {
        }

        public static Task<WeiboClient> SignInAsync(string appKey)
        {
            return Task.FromResult(new WeiboClient());
        }

        public Task PostStatusWithPictureAsync(string text, byte[] picture)
        {
            if (string.IsNullOrEmpty(text))
            {
                return Task.FromException(new InvalidOperationException("Weibo refused the post: it has no text."));
            }
            if (picture == null || picture.Length == 0)
            {
                return Task.FromException(new InvalidOperationException("Weibo refused the post: it has no picture."));
            }
            Console.Out.WriteLine("Weibo: post \"{0}\" with picture {1} bytes", text, picture.Length);
            return Task.CompletedTask;
        }
    }
}
