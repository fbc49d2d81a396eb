/*
 * Stand-in for the native aeroStyle-dll.dll that the product ships, for runs on machines that
 * lack it. The licence check stays in force: CheckStyle and ShowMyWindow always refuse.
 * CreateLocalStyle computes this machine's local code for an article.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

/* Refuses: out_strDummy stays as it came, so no style marker appears. */
int CheckStyle(const char *in_strProdName, const char *in_strArticleNumber,
               char *out_strDummy, int in_nOutMaxLen, int in_nDeveloper)
{
    return 0;
}

/* Shows no window and leaves the buffer as it came, so CheckStyle2 refuses. */
int ShowMyWindow(const char *in_strProdName, const char *in_strArticleNumber,
                 char *out_strDummy, int in_nDeveloper)
{
    return 0;
}

static unsigned long long HashString(unsigned long long in_nHash, const char *in_str)
{
    for (; *in_str; in_str++)
        in_nHash = (in_nHash ^ (unsigned char)*in_str) * 1099511628211ULL;
    return in_nHash;
}

/* Writes a hash of the article number and the host name in hex digits, at most
 * in_nOutMaxLen - 1 of them and a NUL; returns the length written. */
int CreateLocalStyle(const char *in_strArticleNumber, char *out_strLocalStyle, int in_nOutMaxLen)
{
    char strHost[256] = "";
    unsigned long long nHash;

    if (in_nOutMaxLen < 1)
        return 0;
    gethostname(strHost, sizeof strHost - 1);
    nHash = HashString(HashString(14695981039346656037ULL, in_strArticleNumber), "@");
    nHash = HashString(nHash, strHost);
    snprintf(out_strLocalStyle, in_nOutMaxLen, "%016llX", nHash);
    return (int)strlen(out_strLocalStyle);
}
