/*
 * Stand-in for netcammng.dll, the maker's native camera plug-in that Connection/NetCamMng.cs loads
 * (it finds and commands the cameras on this computer's adapters). It exports the same three cdecl
 * functions and answers the commands LocalConnection sends:
 *   GetVersion    -> 200 {"version":"1.0.0.0"}
 *   Scan          -> 200 {"devices":[...]}, the devices of the JSON file named by the environment
 *                    variable NETCAMMNG_DEVICES, passed through as they are (empty list without it)
 *   Blink         -> 200 when a device of the file has the MAC, else 404
 *   SetAddress    -> 200 after writing the new name, address, mask, gateway, DNS, DHCP and MAC into
 *                    that device's entry of the file, so the next Scan finds it changed; else 404.
 *                    NEWMAC naming the entry's own MAC (same twelve hex digits, any separators and
 *                    case) leaves MACaddress as it is; another MAC is stored as twelve upper-case hex
 *                    digits with no separators, the form the plug-in lists MACs in
 *   UpgradeStart  -> 200 {"upgradeGuid":"..."} made up here; the post data is the first chunk
 *   UpgradeChunk  -> 200 while the GUID is known; the final chunk closes the session, and a total
 *                    size other than the announced filesize gives 400 {"error":"invalid_file"}
 *   anything else -> 404
 * httpParams is the flat JSON object of strings NetCamMng serializes. Replies are NUL-terminated.
 * Linux: gcc -shared -fPIC -o netcammng.dll.so netcammng.c
 * Windows: gcc -shared -o netcammng.dll netcammng.c (MinGW), beside DeploymentTool.exe.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#ifdef _WIN32
#include <windows.h>
#define EXPORT __declspec(dllexport)
#define strcasecmp _stricmp
static SRWLOCK Lock = SRWLOCK_INIT;
#define LOCK() AcquireSRWLockExclusive(&Lock)
#define UNLOCK() ReleaseSRWLockExclusive(&Lock)
#else
#include <pthread.h>
#define EXPORT __attribute__((visibility("default")))
static pthread_mutex_t Lock = PTHREAD_MUTEX_INITIALIZER;
#define LOCK() pthread_mutex_lock(&Lock)
#define UNLOCK() pthread_mutex_unlock(&Lock)
#endif

#define DEVICES_VARIABLE "NETCAMMNG_DEVICES"
#define MAX_UPGRADES 16

typedef struct
{
    char guid[37];
    long long fileSize;
    long long received;
} Upgrade;

static Upgrade Upgrades[MAX_UPGRADES];
static unsigned int GuidCounter;

/* ---- a small JSON reader: spans of raw text, no tree ---- */

static const char *SkipSpace(const char *p)
{
    while (*p && isspace((unsigned char)*p))
        p++;
    return p;
}

/* Returns the first character after the value at p, or NULL when the text is not JSON. */
static const char *SkipValue(const char *p)
{
    p = SkipSpace(p);
    if (*p == '"')
    {
        for (p++; *p && *p != '"'; p++)
        {
            if (*p == '\\' && p[1])
                p++;
        }
        return *p ? p + 1 : NULL;
    }
    if (*p == '{' || *p == '[')
    {
        char close = *p == '{' ? '}' : ']';
        p = SkipSpace(p + 1);
        if (*p == close)
            return p + 1;
        for (;;)
        {
            if (close == '}')
            {
                if (!(p = SkipValue(p)))
                    return NULL;
                p = SkipSpace(p);
                if (*p++ != ':')
                    return NULL;
            }
            if (!(p = SkipValue(p)))
                return NULL;
            p = SkipSpace(p);
            if (*p == close)
                return p + 1;
            if (*p++ != ',')
                return NULL;
        }
    }
    const char *start = p;
    while (*p && (isalnum((unsigned char)*p) || *p == '-' || *p == '+' || *p == '.'))
        p++;
    return p == start ? NULL : p;
}

/* Finds the member named key of the object at obj; sets the span of its value. */
static int FindMember(const char *obj, const char *key, const char **value, const char **end)
{
    const char *p = SkipSpace(obj);
    size_t keyLength = strlen(key);
    if (*p++ != '{')
        return 0;
    for (p = SkipSpace(p); *p == '"'; p = SkipSpace(p))
    {
        const char *name = p + 1;
        const char *afterName = SkipValue(p);
        if (!afterName)
            return 0;
        p = SkipSpace(afterName);
        if (*p++ != ':')
            return 0;
        const char *v = SkipSpace(p);
        if (!(p = SkipValue(v)))
            return 0;
        if ((size_t)(afterName - 1 - name) == keyLength && strncmp(name, key, keyLength) == 0)
        {
            *value = v;
            *end = p;
            return 1;
        }
        p = SkipSpace(p);
        if (*p == ',')
            p++;
    }
    return 0;
}

/* Copies the string member key of obj, unescaped, into buffer; 0 when absent, null or no string. */
static int GetString(const char *obj, const char *key, char *buffer, size_t size)
{
    const char *v, *end;
    size_t n = 0;
    if (!FindMember(obj, key, &v, &end) || *v != '"')
        return 0;
    for (v++; v < end - 1 && n + 1 < size; v++)
    {
        if (*v == '\\')
        {
            v++;
            buffer[n++] = *v == 'n' ? '\n' : *v == 't' ? '\t' : *v == 'r' ? '\r' : *v;
        }
        else
            buffer[n++] = *v;
    }
    buffer[n] = 0;
    return 1;
}

/* Returns obj (of length objLength) with the member key set to the JSON text value, added when absent. */
static char *SetMember(const char *obj, size_t objLength, const char *key, const char *value)
{
    const char *v, *end;
    char *copy = malloc(objLength + 1), *result;
    memcpy(copy, obj, objLength);
    copy[objLength] = 0;
    result = malloc(objLength + strlen(key) + strlen(value) + 8);
    if (FindMember(copy, key, &v, &end))
        sprintf(result, "%.*s%s%s", (int)(v - copy), copy, value, end);
    else
    {
        const char *close = strrchr(copy, '}');
        const char *before = close - 1;
        while (before > copy && isspace((unsigned char)*before))
            before--;
        sprintf(result, "%.*s%s\"%s\":%s%s", (int)(close - copy), copy, *before == '{' ? "" : ",", key, value, close);
    }
    free(copy);
    return result;
}

/* Writes text as a quoted JSON string into buffer. */
static void Quote(const char *text, char *buffer, size_t size)
{
    size_t n = 0;
    buffer[n++] = '"';
    for (; *text && n + 3 < size; text++)
    {
        if (*text == '"' || *text == '\\')
            buffer[n++] = '\\';
        buffer[n++] = *text;
    }
    buffer[n++] = '"';
    buffer[n] = 0;
}

/* ---- the devices file ---- */

static char *ReadDevicesFile(const char *path)
{
    FILE *f = fopen(path, "rb");
    long length;
    char *text;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    length = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(length + 1);
    if (fread(text, 1, length, f) != (size_t)length)
        length = 0;
    text[length] = 0;
    fclose(f);
    return text;
}

/* Finds the device whose MACaddress equals mac (any case) in the devices array; sets its span. */
static int FindDevice(const char *array, const char *mac, const char **device, const char **end)
{
    char value[64];
    const char *p = SkipSpace(array + 1);
    while (*p == '{')
    {
        const char *next = SkipValue(p);
        if (!next)
            return 0;
        if (GetString(p, "MACaddress", value, sizeof value) && strcasecmp(value, mac) == 0)
        {
            *device = p;
            *end = next;
            return 1;
        }
        p = SkipSpace(next);
        if (*p == ',')
            p = SkipSpace(p + 1);
    }
    return 0;
}

static int Reply(char *content, int contentLength, int *httpStatus, int status, const char *text)
{
    *httpStatus = status;
    if ((int)strlen(text) >= contentLength)
    {
        *httpStatus = 500;
        if (contentLength > 0)
            content[0] = 0;
        return -1;
    }
    strcpy(content, text);
    return 0;
}

static int Scan(char *content, int contentLength, int *httpStatus)
{
    const char *path = getenv(DEVICES_VARIABLE), *v, *end;
    char *text, *reply;
    int retVal;
    if (!path || !*path)
        return Reply(content, contentLength, httpStatus, 200, "{\"devices\":[]}");
    if (!(text = ReadDevicesFile(path)))
        return Reply(content, contentLength, httpStatus, 500, "{\"error\":\"devices file not readable\"}");
    if (!FindMember(text, "devices", &v, &end) || *v != '[')
    {
        free(text);
        return Reply(content, contentLength, httpStatus, 500, "{\"error\":\"devices file has no devices list\"}");
    }
    reply = malloc((end - v) + 16);
    sprintf(reply, "{\"devices\":%.*s}", (int)(end - v), v);
    retVal = Reply(content, contentLength, httpStatus, 200, reply);
    free(reply);
    free(text);
    return retVal;
}

/* Keeps the hex digits of a MAC, upper case, the form the plug-in lists MACs in (in place is fine). */
static void MacDigits(const char *mac, char *buffer, size_t size)
{
    size_t n = 0;
    for (; *mac && n + 1 < size; mac++)
        if (isxdigit((unsigned char)*mac))
            buffer[n++] = (char)toupper((unsigned char)*mac);
    buffer[n] = 0;
}

/* Blink only checks the device is there; SetAddress also writes the new settings into its entry. */
static int DeviceCommand(const char *params, int setAddress, char *content, int contentLength, int *httpStatus)
{
    static const char *Fields[][2] = {
        { "Name", "DeviceName" }, { "IP", "IP" }, { "SubnetMask", "Netmask" }, { "Gateway", "Gateway" },
        { "DNS1", "DNS1" }, { "DNS2", "DNS2" }, { "NEWMAC", "MACaddress" } };
    const char *path = getenv(DEVICES_VARIABLE), *array, *arrayEnd, *device, *deviceEnd;
    char mac[64], own[64], value[512], quoted[1100];
    char *text, *entry;
    size_t i;
    FILE *f;
    if (!GetString(params, "MAC", mac, sizeof mac) || !path || !(text = ReadDevicesFile(path)))
        return Reply(content, contentLength, httpStatus, 404, "{\"error\":\"device not found\"}");
    if (!FindMember(text, "devices", &array, &arrayEnd) || *array != '[' || !FindDevice(array, mac, &device, &deviceEnd))
    {
        free(text);
        return Reply(content, contentLength, httpStatus, 404, "{\"error\":\"device not found\"}");
    }
    if (setAddress)
    {
        entry = malloc(deviceEnd - device + 1);
        memcpy(entry, device, deviceEnd - device);
        entry[deviceEnd - device] = 0;
        for (i = 0; i < sizeof Fields / sizeof Fields[0]; i++)
        {
            if (GetString(params, Fields[i][0], value, sizeof value) && (*value || i < 6))
            {
                char *changed;
                if (i == 6)
                {
                    MacDigits(value, value, sizeof value);
                    if (GetString(entry, "MACaddress", own, sizeof own) && (MacDigits(own, own, sizeof own), strcmp(own, value) == 0))
                        continue;
                }
                Quote(value, quoted, sizeof quoted);
                changed = SetMember(entry, strlen(entry), Fields[i][1], quoted);
                free(entry);
                entry = changed;
            }
        }
        if (GetString(params, "DHCP", value, sizeof value) && *value)
        {
            char *changed = SetMember(entry, strlen(entry), "DHCP", strcasecmp(value, "True") == 0 ? "1" : "0");
            free(entry);
            entry = changed;
        }
        if (!(f = fopen(path, "wb")))
        {
            free(entry);
            free(text);
            return Reply(content, contentLength, httpStatus, 500, "{\"error\":\"devices file not writable\"}");
        }
        fprintf(f, "%.*s%s%s", (int)(device - text), text, entry, deviceEnd);
        fclose(f);
        free(entry);
    }
    free(text);
    return Reply(content, contentLength, httpStatus, 200, "{}");
}

static int UpgradeStart(const char *params, int postDataLength, char *content, int contentLength, int *httpStatus)
{
    char value[32], reply[64];
    int i;
    for (i = 0; i < MAX_UPGRADES && Upgrades[i].guid[0]; i++)
        ;
    if (i == MAX_UPGRADES)
        return Reply(content, contentLength, httpStatus, 503, "{\"error\":\"too many upgrades\"}");
    srand((unsigned int)time(NULL) ^ (++GuidCounter * 2654435761u));
    sprintf(Upgrades[i].guid, "%08x-%04x-4%03x-a%03x-%04x%08x", (unsigned int)time(NULL), GuidCounter & 0xffff,
        rand() & 0xfff, rand() & 0xfff, rand() & 0xffff, (unsigned int)rand());
    Upgrades[i].fileSize = GetString(params, "filesize", value, sizeof value) ? atoll(value) : 0;
    Upgrades[i].received = postDataLength;
    sprintf(reply, "{\"upgradeGuid\":\"%s\"}", Upgrades[i].guid);
    return Reply(content, contentLength, httpStatus, 200, reply);
}

static int UpgradeChunk(const char *params, int postDataLength, char *content, int contentLength, int *httpStatus)
{
    char guid[64], value[32];
    int i;
    GetString(params, "upgradeGuid", guid, sizeof guid);
    for (i = 0; i < MAX_UPGRADES && strcmp(Upgrades[i].guid, guid) != 0; i++)
        ;
    if (i == MAX_UPGRADES || !guid[0])
        return Reply(content, contentLength, httpStatus, 404, "{\"error\":\"unknown upgradeGuid\"}");
    Upgrades[i].received += postDataLength;
    if (GetString(params, "finalChunk", value, sizeof value) && strcmp(value, "1") == 0)
    {
        int complete = Upgrades[i].received == Upgrades[i].fileSize;
        Upgrades[i].guid[0] = 0;
        if (!complete)
            return Reply(content, contentLength, httpStatus, 400, "{\"error\":\"invalid_file\"}");
    }
    return Reply(content, contentLength, httpStatus, 200, "{}");
}

/* ---- the exports, as Connection/NetCamMng.cs declares them ---- */

EXPORT int InitDeploymentClientWrapper(const char *ccmPath)
{
    (void)ccmPath; /* the plug-in folder: this stand-in loads no plug-ins */
    return 0;
}

EXPORT int FreeDeploymentClientWrapper(void)
{
    LOCK();
    memset(Upgrades, 0, sizeof Upgrades);
    UNLOCK();
    return 0;
}

EXPORT int ProcessDeploymentClientCommand(const char *commandName, const char *httpParams,
    const unsigned char *postData, int postDataLength, char *content, int contentLength,
    char *contentType, int contentTypeLength, int *httpStatus, char *httpHeaders, int httpHeadersLength)
{
    int retVal;
    const char *params = httpParams && *httpParams ? httpParams : "{}";
    (void)postData;
    if (contentTypeLength > 0)
        snprintf(contentType, contentTypeLength, "%s", "application/json");
    if (httpHeadersLength > 0)
        httpHeaders[0] = 0;
    LOCK();
    if (strcmp(commandName, "GetVersion") == 0)
        retVal = Reply(content, contentLength, httpStatus, 200, "{\"version\":\"1.0.0.0\"}");
    else if (strcmp(commandName, "Scan") == 0)
        retVal = Scan(content, contentLength, httpStatus);
    else if (strcmp(commandName, "Blink") == 0 || strcmp(commandName, "SetAddress") == 0)
        retVal = DeviceCommand(params, commandName[0] == 'S', content, contentLength, httpStatus);
    else if (strcmp(commandName, "UpgradeStart") == 0)
        retVal = UpgradeStart(params, postDataLength, content, contentLength, httpStatus);
    else if (strcmp(commandName, "UpgradeChunk") == 0)
        retVal = UpgradeChunk(params, postDataLength, content, contentLength, httpStatus);
    else
        retVal = Reply(content, contentLength, httpStatus, 404, "{\"error\":\"unknown command\"}");
    UNLOCK();
    return retVal;
}
