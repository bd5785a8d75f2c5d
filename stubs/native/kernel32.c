/*
 * Stand-in for the Win32 INI calls of kernel32 (GetPrivateProfileString and
 * WritePrivateProfileString), which Mono does not have; Mono loads it as libkernel32.so from the
 * launcher's folder. It does the real work on plain "[section]" and "key=value" files, as the
 * Win32 calls do: names match without regard to case; a missing file, section or key reads as the
 * default; a null key lists the section's keys and a null section lists the sections, each ended
 * by a NUL with one more NUL closing the list; a write creates the file, section and key or
 * changes the value in place; a null value removes the key and a null key the whole section.
 * Backslashes in paths are read as slashes.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **line; int count; } Ini;

static char *unix_path(const char *path)
{
    char *result = strdup(path);
    for (char *p = result; *p; p++)
        if (*p == '\\') *p = '/';
    return result;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

static void load(const char *path, Ini *ini)
{
    char *name = unix_path(path), buf[4096];
    FILE *f = fopen(name, "r");
    ini->line = NULL;
    ini->count = 0;
    free(name);
    if (!f) return;
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->line = realloc(ini->line, sizeof(char *) * (ini->count + 1));
        ini->line[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static void release(Ini *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->line[i]);
    free(ini->line);
}

/* Copies the line's section name into name and returns 1 when the line is a section header. */
static int section_of(const char *line, char *name)
{
    char buf[4096];
    strcpy(buf, line);
    char *s = trim(buf), *end = strchr(s, ']');
    if (*s != '[' || !end) return 0;
    *end = 0;
    strcpy(name, trim(s + 1));
    return 1;
}

/* Copies the line's key into key and returns where its value starts, or NULL for no key line. */
static const char *key_of(const char *line, char *key)
{
    const char *eq = strchr(line, '=');
    char buf[4096];
    if (!eq || *line == ';' || *line == '#') return NULL;
    memcpy(buf, line, eq - line);
    buf[eq - line] = 0;
    strcpy(key, trim(buf));
    return eq + 1;
}

/* Finds the section's header line and the line after its last line; returns 0 when missing. */
static int find_section(Ini *ini, const char *section, int *start, int *end)
{
    char name[4096];
    *start = -1;
    for (int i = 0; i < ini->count; i++) {
        if (!section_of(ini->line[i], name)) continue;
        if (*start >= 0) { *end = i; return 1; }
        if (strcasecmp(name, section) == 0) *start = i;
    }
    *end = ini->count;
    return *start >= 0;
}

static int find_key(Ini *ini, int start, int end, const char *key)
{
    char name[4096];
    for (int i = start + 1; i < end; i++)
        if (key_of(ini->line[i], name) && strcasecmp(name, key) == 0) return i;
    return -1;
}

/* Adds one NUL-ended name to a list, as far as the buffer holds it. */
static void add_name(char *buf, unsigned size, unsigned *pos, const char *name)
{
    size_t len = strlen(name);
    if (size < 2 || *pos + len + 2 > size) return;
    memcpy(buf + *pos, name, len + 1);
    *pos += len + 1;
}

unsigned int GetPrivateProfileString(const char *section, const char *key, const char *def,
                                     char *buf, unsigned int size, const char *path)
{
    Ini ini;
    char name[4096], value[4096];
    unsigned pos = 0;
    int start, end;
    if (size == 0) return 0;
    load(path, &ini);
    if (!section) {
        for (int i = 0; i < ini.count; i++)
            if (section_of(ini.line[i], name)) add_name(buf, size, &pos, name);
    } else if (!key && find_section(&ini, section, &start, &end)) {
        for (int i = start + 1; i < end; i++)
            if (key_of(ini.line[i], name)) add_name(buf, size, &pos, name);
    }
    if (!section || !key) {
        buf[pos] = 0;
        release(&ini);
        return pos;
    }
    strcpy(value, def ? def : "");
    if (find_section(&ini, section, &start, &end)) {
        int i = find_key(&ini, start, end, key);
        if (i >= 0) {
            strcpy(value, key_of(ini.line[i], name));
            strcpy(value, trim(value));
        }
    }
    size_t len = strlen(value);
    if (len > size - 1) len = size - 1;
    memcpy(buf, value, len);
    buf[len] = 0;
    release(&ini);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    Ini ini;
    int start, end, i;
    char line[8192], *name = unix_path(path);
    if (!section) return 0;
    load(path, &ini);
    int found = find_section(&ini, section, &start, &end);
    FILE *f = fopen(name, "w");
    free(name);
    if (!f) { release(&ini); return 0; }
    /* The line to drop (from..to) or to change (at), and the line to add before (insert). */
    int from = -1, to = -1, at = -1, insert = -1;
    if (!key) {
        if (found) { from = start; to = end; }
    } else if (!value) {
        if (found && (i = find_key(&ini, start, end, key)) >= 0) { from = i; to = i + 1; }
    } else if (found && (i = find_key(&ini, start, end, key)) >= 0) {
        at = i;
    } else if (found) {
        insert = end;
        while (insert > start + 1 && trim(strcpy(line, ini.line[insert - 1]))[0] == 0) insert--;
    }
    snprintf(line, sizeof line, "%s=%s", key ? key : "", value ? value : "");
    for (i = 0; i <= ini.count; i++) {
        if (i == insert) fprintf(f, "%s\r\n", line);
        if (i == ini.count) break;
        if (i >= from && i < to) continue;
        fprintf(f, "%s\r\n", i == at ? line : ini.line[i]);
    }
    if (key && value && !found) fprintf(f, "[%s]\r\n%s\r\n", section, line);
    fclose(f);
    release(&ini);
    return 1;
}
