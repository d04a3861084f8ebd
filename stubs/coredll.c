/* Stand-in for Windows CE's coredll.dll: RegisterWindowMessage only. */
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char **names;
static unsigned count;

unsigned RegisterWindowMessage(const char *name)
{
    unsigned i;
    for (i = 0; i < count; i++)
    {
        if (strcasecmp(names[i], name) == 0)
        {
            return 0xC000 + i;
        }
    }
    names = realloc(names, (count + 1) * sizeof *names);
    names[count] = strdup(name);
    return 0xC000 + count++;
}
