/*
 * Stand-in for the native aeroSign-dll.dll that the product ships, for runs on machines that
 * lack it. It signs the files of a texture folder and reads those signatures, and encrypts and
 * decrypts the files of a scenery folder. It works on the files directly in the given folder;
 * its developer and error-message flags show nothing, and its text buffers stay as they came.
 */
#include <dirent.h>
#include <stdio.h>
#include <string.h>
#include <sys/stat.h>

#define SIGN_FILE "aeroSign.sig"
#define PATH_LEN 4096

static void JoinPath(char *out_strPath, const char *in_strDir, const char *in_strName)
{
    snprintf(out_strPath, PATH_LEN, "%s/%s", in_strDir, in_strName);
}

/* The size of a regular file, -1 for anything else. */
static long RegularFileSize(const char *in_strPath)
{
    struct stat fileStat;
    return (stat(in_strPath, &fileStat) == 0 && S_ISREG(fileStat.st_mode)) ? (long)fileStat.st_size : -1;
}

static int EndsWith(const char *in_str, const char *in_strEnd)
{
    size_t nLen = strlen(in_str), nEndLen = strlen(in_strEnd);
    return nLen >= nEndLen && strcmp(in_str + nLen - nEndLen, in_strEnd) == 0;
}

/* "*" stands for any name. */
static int MatchesExt(const char *in_strName, const char *in_strFileExt)
{
    return strcmp(in_strFileExt, "*") == 0 || EndsWith(in_strName, in_strFileExt);
}

static unsigned long long HashByte(unsigned long long in_nHash, int in_nByte)
{
    return (in_nHash ^ (unsigned char)in_nByte) * 1099511628211ULL;
}

static unsigned long long HashString(unsigned long long in_nHash, const char *in_str)
{
    for (; *in_str; in_str++)
        in_nHash = HashByte(in_nHash, *in_str);
    return in_nHash;
}

/* Copies a file with each byte XORed by a nonzero key taken from its position; the same copy
 * undoes it. */
static int TransformFile(const char *in_strFrom, const char *in_strTo)
{
    FILE *fileIn = fopen(in_strFrom, "rb");
    FILE *fileOut = fileIn ? fopen(in_strTo, "wb") : NULL;
    long nPos = 0;
    int nByte;

    if (fileOut == NULL)
    {
        if (fileIn != NULL)
            fclose(fileIn);
        return 0;
    }
    while ((nByte = fgetc(fileIn)) != EOF)
        fputc(nByte ^ (((nPos++ * 31 + 0xA5) & 0xFF) | 1), fileOut);
    fclose(fileIn);
    return fclose(fileOut) == 0;
}

/* Encrypts each matching file to <name>.enc, or decrypts each matching <name>.enc to <name>;
 * returns the number of files done, -1 when the folder cannot be opened. */
static int CryptDirFiles(const char *in_strDir, const char *in_strFileExt, int in_nMaxSize,
                         int in_bRemoveOld, int in_bEncrypt)
{
    char strFrom[PATH_LEN], strTo[PATH_LEN + 4];
    struct dirent *entry;
    int nCount = 0;
    long nSize;
    DIR *dir = opendir(in_strDir);

    if (dir == NULL)
        return -1;
    while ((entry = readdir(dir)) != NULL)
    {
        JoinPath(strFrom, in_strDir, entry->d_name);
        nSize = RegularFileSize(strFrom);
        if (nSize < 0 || EndsWith(entry->d_name, ".enc") == in_bEncrypt)
            continue;
        if (in_bEncrypt)
        {
            if (!MatchesExt(entry->d_name, in_strFileExt) || nSize > in_nMaxSize)
                continue;
            snprintf(strTo, sizeof strTo, "%s.enc", strFrom);
        }
        else
        {
            strcpy(strTo, strFrom);
            strTo[strlen(strTo) - 4] = '\0';
            if (!MatchesExt(strTo, in_strFileExt))
                continue;
        }
        if (TransformFile(strFrom, strTo))
        {
            nCount++;
            if (in_bRemoveOld)
                remove(strFrom);
        }
    }
    closedir(dir);
    return nCount;
}

int EncryptDirFiles(const char *in_strSceneryDirectory, const char *in_strFileExt, int in_nMaxSizeToEncrypt,
                    int in_bRemoveOld, char *out_strDummy, int in_nOutMaxLen, int in_nShowErrMesg)
{
    return CryptDirFiles(in_strSceneryDirectory, in_strFileExt, in_nMaxSizeToEncrypt, in_bRemoveOld, 1);
}

int DecryptDirFiles(const char *in_strSceneryDirectory, const char *in_strFileExt, int in_nMaxSizeToEncrypt,
                    int in_bRemoveOld, char *out_strDummy, int in_nOutMaxLen, int in_nShowErrMesg)
{
    return CryptDirFiles(in_strSceneryDirectory, in_strFileExt, in_nMaxSizeToEncrypt, in_bRemoveOld, 0);
}

/* Writes the signature file: the e-mail on its first line, then for each other regular file its
 * name and a checksum over its bytes, the e-mail and the key. Returns the number of files signed,
 * -1 when the folder cannot be opened. */
int SignDirFiles(const char *in_strTextureDirectory, const char *in_strEMail, const char *in_strActKey,
                 char *out_strDummy, int in_nOutMaxLen, int in_nDeveloper)
{
    char strPath[PATH_LEN];
    struct dirent *entry;
    unsigned long long nHash;
    int nCount = 0, nByte;
    FILE *fileSign, *file;
    DIR *dir = opendir(in_strTextureDirectory);

    if (dir == NULL)
        return -1;
    JoinPath(strPath, in_strTextureDirectory, SIGN_FILE);
    if ((fileSign = fopen(strPath, "w")) == NULL)
    {
        closedir(dir);
        return -1;
    }
    fprintf(fileSign, "%s\n", in_strEMail);
    while ((entry = readdir(dir)) != NULL)
    {
        JoinPath(strPath, in_strTextureDirectory, entry->d_name);
        if (strcmp(entry->d_name, SIGN_FILE) == 0 || RegularFileSize(strPath) < 0 || (file = fopen(strPath, "rb")) == NULL)
            continue;
        nHash = 14695981039346656037ULL;
        while ((nByte = fgetc(file)) != EOF)
            nHash = HashByte(nHash, nByte);
        fclose(file);
        nHash = HashString(HashString(nHash, in_strEMail), in_strActKey);
        fprintf(fileSign, "%s %016llX\n", entry->d_name, nHash);
        nCount++;
    }
    closedir(dir);
    fclose(fileSign);
    return nCount;
}

/* Returns how many of the files that the signature file lists are still in the folder, -1 when
 * there is no signature file. */
int ReadSignDirFiles(const char *in_strTextureDirectory, char *out_strDummy, int in_nOutMaxLen, int in_nDeveloper)
{
    char strPath[PATH_LEN], strLine[1024];
    char *strSpace;
    int nCount = 0;
    FILE *fileSign;

    JoinPath(strPath, in_strTextureDirectory, SIGN_FILE);
    if ((fileSign = fopen(strPath, "r")) == NULL)
        return -1;
    if (fgets(strLine, sizeof strLine, fileSign) != NULL)  /* the e-mail */
    {
        while (fgets(strLine, sizeof strLine, fileSign) != NULL)
        {
            if ((strSpace = strrchr(strLine, ' ')) == NULL)
                continue;
            *strSpace = '\0';
            JoinPath(strPath, in_strTextureDirectory, strLine);
            if (RegularFileSize(strPath) >= 0)
                nCount++;
        }
    }
    fclose(fileSign);
    return nCount;
}
